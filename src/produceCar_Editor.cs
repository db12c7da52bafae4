/*
 * Holds three GameObject references set in the inspector; Awake and Update do nothing.
 */
using UnityEngine;

public class produceCar_Editor : MonoBehaviour {
	public GameObject car;
    public GameObject jeep;
    public GameObject truck;

	void Awake () {
	}
	
	void Update () {
	
	}
}
