/*
 * Runs the vehicle selection screen using the key and value arrays of the attached _Data
 * component. The stored "Vehicle" entry picks the current vehicle, and
 * _EditorMethod.calculategraphics combines it with the value array, the self table and six scratch
 * arrays to set the properties fill sprites. Each choose method writes a vehicle number from 1 to
 * 5, lets chooseCar_Running react, then reads the value back and recalculates. The navigation
 * methods save the value array according to story or mission mode before loading another scene.
 */
using UnityEngine;


public class _carSelection : MonoBehaviour {

	public GameObject property;
    private string[] keyArr;
    public UIFilledSprite[] properties;
	/// <summary>
	/// start and end are the two x positions the property panel alternates between; chooseProperty
	/// swaps them after each tween.
	/// </summary>
	private float start = 956.8f;
	private float end = 528.6274f;
	/// <summary>
	/// Scratch arrays of five entries each, handed to calculategraphics on every recalculation.
	/// </summary>
	private float[] wheels = new float[5];
	private float[] engine = new float[5];
	private float[] transmission = new float[5];
	private float[] bumper = new float[5];
	private float[] propeller = new float[5];
	private float[] fuelTank = new float[5];

  //all vehicle properties
  //firstly row: ATV cars, secondly: SUZUKI Samakai, thridly:SUZKI Jimmy, fourth: ISUZU Truck, fifth: Bulldozer
    private float[][] self = new float[][] {
                                            new float[] {0.26f, 0.225f, 0.52f, 0.2f, 0.38f},
                                            new float[] {0.3f, 0.27f, 0.42f, 0.24f, 0.46f},
                                            new float[] {0.6f, 0.315f, 0.57f, 0.32f, 0.25f},
                                            new float[] {0.64f, 0.63f, 0.54f, 0.3f, 0.21f},
                                            new float[] {0.1f, 0.375f, 0.32f, 0.62f, 0.6f}
                                            };


  void Awake() {

  }
    
    // Use this for initialization
	void Start () {
    // keyArr is cached once, while the value array is fetched from _Data again at every use.
    keyArr = GetComponent<_Data>().getIntName;
    //get current car to display
    int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, GetComponent<_Data>().getInt, "Vehicle");

    // When no sprites were assigned in the Inspector, the fill sprites under a scene object named
    // Slider are used; if neither exists, the empty array is passed on.
    if (properties.Length == 0 && null != GameObject.Find("Slider"))
    {
      properties = GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>();
    }
    
    // The returned array replaces properties, so later recalculations work on whatever
    // calculategraphics hands back.
    properties = _EditorMethod.calculategraphics(properties, currentVehicle, GetComponent<_Data>().getInt, self, wheels, engine, transmission, bumper, propeller, fuelTank);
           

	}
	
	public void chooseProperty(){
			// Moves the panel to x = end, y -285 over 0.5 s, then swaps the ends. The first call
			// targets 528.6274 and leaves end at 956.8, so the next call moves the panel back.
			TweenPosition.Begin(property, 0.5f, new Vector3(
					end, -285f, 0f
			));
			float temp = start;
			start = end;
			end = temp;
	}
    /**
   * update graphics property;
   * */
	public void chooseCar(){

        // Writes 1 as the vehicle before notifying chooseCar_Running, then reads it back through
        // getValueFromKey instead of reusing the constant, so the graphics follow what the store
        // holds.
        _PlayerPrefs.setCurrentValues(keyArr, GetComponent<_Data>().getInt, "Vehicle", 1);
		gameObject.GetComponent<chooseCar_Running>().toChooseVehicle();

        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, GetComponent<_Data>().getInt, "Vehicle");
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, GetComponent<_Data>().getInt, self, wheels, engine, transmission, bumper, propeller, fuelTank);
     
	}
	/// <summary>
	/// Same sequence as chooseCar with vehicle number 2; chooseTruck, chooseBulldozer and
	/// chooseMoto use 3, 4 and 5.
	/// </summary>
	public void chooseJeep(){

        _PlayerPrefs.setCurrentValues(keyArr, GetComponent<_Data>().getInt, "Vehicle", 2);

		gameObject.GetComponent<chooseCar_Running>().toChooseVehicle();

        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, GetComponent<_Data>().getInt, "Vehicle");
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, GetComponent<_Data>().getInt, self, wheels, engine, transmission, bumper, propeller, fuelTank);
	}
	
	public void chooseTruck(){

        _PlayerPrefs.setCurrentValues(keyArr, GetComponent<_Data>().getInt, "Vehicle", 3);

		gameObject.GetComponent<chooseCar_Running>().toChooseVehicle();

        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, GetComponent<_Data>().getInt, "Vehicle");
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, GetComponent<_Data>().getInt, self, wheels, engine, transmission, bumper, propeller, fuelTank);
	}
	

    public void chooseBulldozer()
    {

        _PlayerPrefs.setCurrentValues(keyArr, GetComponent<_Data>().getInt, "Vehicle", 4);

        gameObject.GetComponent<chooseCar_Running>().toChooseVehicle();

        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, GetComponent<_Data>().getInt, "Vehicle");
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, GetComponent<_Data>().getInt, self, wheels, engine, transmission, bumper, propeller, fuelTank);
    }


    public void chooseMoto()
    {

        _PlayerPrefs.setCurrentValues(keyArr, GetComponent<_Data>().getInt, "Vehicle", 5);

        gameObject.GetComponent<chooseCar_Running>().toChooseVehicle();

        int currentVehicle = _PlayerPrefs.getValueFromKey(keyArr, GetComponent<_Data>().getInt, "Vehicle");
        properties = _EditorMethod.calculategraphics(properties, currentVehicle, GetComponent<_Data>().getInt, self, wheels, engine, transmission, bumper, propeller, fuelTank);
    }


    public void refit()
    {

        
        // Story mode saves through DataSetInt, and mission mode saves through DataSetIntForMission
        // under the current mission number; in any other mode nothing is saved before the scene
        // loads. The same two checks guard store, back, backToSelectCar and play.
        if (MyMission.matchMode == MyMission.story)
        {
            _PlayerPrefs.DataSetInt(keyArr, GetComponent<_Data>().getInt);
        }
        if (MyMission.matchMode == MyMission.mission)
        {
            _PlayerPrefs.DataSetIntForMission(keyArr, GetComponent<_Data>().getInt, MyMission.numberOfCurrentMission);
        } 
        Application.LoadLevel("_UI_Modified");

    }
    public void topRefit()
    {

    }
    public void store()
    {
        

        
        if (MyMission.matchMode == MyMission.story)
        {
            _PlayerPrefs.DataSetInt(keyArr, GetComponent<_Data>().getInt);
        }
        if (MyMission.matchMode == MyMission.mission)
        {
            _PlayerPrefs.DataSetIntForMission(keyArr, GetComponent<_Data>().getInt, MyMission.numberOfCurrentMission);
        }
        Application.LoadLevel("_UI_Shop");

    }

    public void back()
    {
        if (MyMission.matchMode == MyMission.story)
        {
            _PlayerPrefs.DataSetInt(keyArr, GetComponent<_Data>().getInt);
        }
        if (MyMission.matchMode == MyMission.mission)
        {
            _PlayerPrefs.DataSetIntForMission(keyArr, GetComponent<_Data>().getInt, MyMission.numberOfCurrentMission);
        }

        // As on the start screen, the object tagged renren is destroyed, if one exists, before
        // returning to _UI_Main.
        GameObject go = GameObject.FindGameObjectWithTag("renren");
        if(go!=null)
        {   
            Destroy(go);
        }
        Application.LoadLevel("_UI_Main");
    }

    public void backToSelectCar() {
        if (MyMission.matchMode == MyMission.story)
        {
            _PlayerPrefs.DataSetInt(keyArr, GetComponent<_Data>().getInt);
        }
        if (MyMission.matchMode == MyMission.mission)
        {
            _PlayerPrefs.DataSetIntForMission(keyArr, GetComponent<_Data>().getInt, MyMission.numberOfCurrentMission);
        }
        Application.LoadLevel("_UI_SelectCar");
    }

    public void play(){
		
		if (MyMission.matchMode == MyMission.story) {
            _PlayerPrefs.DataSetInt(keyArr, GetComponent<_Data>().getInt);
		}
		
		if(MyMission.matchMode == MyMission.mission){
			_PlayerPrefs.DataSetIntForMission(keyArr, GetComponent<_Data>().getInt, MyMission.numberOfCurrentMission);
		}

		Application.LoadLevel("_Game_Valley");
	}
	
}
