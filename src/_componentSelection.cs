/*
 * Shows the attached _Data's current vehicle as fill-sprite bars under the scene's Slider object.
 * It uses the same self table and scratch arrays as the vehicle selection screen and leaves the
 * math to _EditorMethod.calculategraphics.
 */
using UnityEngine;

public class _componentSelection : MonoBehaviour {

    private string[] keyArr;
    private int[] valueArr;
    public UIFilledSprite[] properties;  private float[] wheels = new float[5];  private float[] engine = new float[5];  private float[] transmission = new float[5];
    private float[] bumper = new float[5];  private float[] propeller = new float[5];  private float[] fuelTank = new float[5];

    //all vehicle properties
    //firstly row: ATV cars, secondly: SUZUKI Samakai, thridly:SUZKI Jimmy, fourth: ISUZU Truck, fifth: moto
    private float[][] self = new float[][] { 
                                            new float[] {0.26f, 0.225f, 0.52f, 0.2f, 0.38f},
                                            new float[] {0.3f, 0.27f, 0.42f, 0.24f, 0.46f},
                                            new float[] {0.6f, 0.315f, 0.57f, 0.32f, 0.25f},
                                            new float[] {0.64f, 0.63f, 0.54f, 0.3f, 0.21f},
                                            new float[] {0.1f, 0.375f, 0.32f, 0.62f, 0.6f}
                                            };
    

    // Use this for initialization
	void Awake () {
        // Cached in Awake so the arrays are set before Start runs.
        keyArr = GetComponent<_Data>().getIntName;
        valueArr = GetComponent<_Data>().getInt;
	}

    void Start()
    {
        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "Vehicle");

        // Needs an object named Slider in the scene; the sprite list is rebuilt here and on every
        // update rather than taken from the Inspector.
        properties = GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>();
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, valueArr, self, wheels, engine, transmission, bumper, propeller, fuelTank);
    }
    public void updateProperties()
    {
        // Re-fetches both arrays from _Data instead of trusting the Awake copies, so an array
        // _Data has since replaced is still picked up, then repeats Start's steps.
        keyArr = GetComponent<_Data>().getIntName;
        valueArr = GetComponent<_Data>().getInt;
        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "Vehicle");
        properties =GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>();
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, valueArr, self, wheels, engine, transmission, bumper, propeller, fuelTank);
    }
}
