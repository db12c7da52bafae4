/*
 * Tuning form drawn with immediate-mode GUI: five text fields edit speed, car mass, mummy mass and
 * two multiplier values. The Start button writes them as floats to PlayerPrefs, then loads the
 * china scene.
 */
using UnityEngine;

public class forceSettings : MonoBehaviour {
    public TouchScreenKeyboard keyboard;
    public string speed = "input";
    public string massOfCar = "massofcar";
    public string massOfMummy = "massofmummy";
    public string violentSpeedMultiplicator = "violentSpeedmultiplicator";
    public string violentBloodSpeedMultiplicator = "violentBloodSpeedMultiplicator";
    void OnGUI()
    {
        speed = GUI.TextField(new Rect(10, 10, 100, 80), speed);
        massOfCar = GUI.TextField(new Rect(10, 100, 100, 80), massOfCar);
        massOfMummy = GUI.TextField(new Rect(10, 190, 100, 80), massOfMummy);
        violentSpeedMultiplicator = GUI.TextField(new Rect(10, 280, 200, 80), violentSpeedMultiplicator);
        violentBloodSpeedMultiplicator = GUI.TextField(new Rect(10, 360, 200, 80), violentBloodSpeedMultiplicator);
        if (GUI.Button(new Rect(10, 440, 100, 80), "Start"))
        {
            // float.Parse throws on non-numeric text, including the default field texts. When it
            // does, no scene loads and only the keys before the failing field are written.
            PlayerPrefs.SetFloat("topspeedset", float.Parse(speed));
            PlayerPrefs.SetFloat("mass", float.Parse(massOfCar));
            PlayerPrefs.SetFloat("massofmummy", float.Parse(massOfMummy));
            PlayerPrefs.SetFloat("violentSpeedMultiplicator", float.Parse(violentSpeedMultiplicator));
            PlayerPrefs.SetFloat("violentBloodSpeedMultiplicator", float.Parse(violentBloodSpeedMultiplicator));
            Application.LoadLevel("china");
        }
    }
}
