/*
 * Holds a GameObject and a name, both assigned together by setSetting.
 */
using UnityEngine;

public class _SettingsClass : MonoBehaviour {
    public GameObject go;
    public string name;


    public  void setSetting(GameObject go,string name) {
        this.go = go;
        this.name = name;
     }
}
