/*
 * Spawns the player's saved vehicle shortly after the object is enabled, and replaces any other
 * vehicle clone already in the scene. Start reads the scene name from _Data, and OnEnable delays
 * toChooseVehicle so that name is set first. toBeTransform then reads the saved part values and
 * sets up panels, cameras and part colliders for either the select screen or gameplay. It hands
 * those values to the ChangeCar component on the matching Panelm object.
 */
using UnityEngine;

public class chooseCar_Running : MonoBehaviour {
	
	public GameObject[] vehicles;
	public int vehicle;
	public bool chooseCar_tag;
	public AudioClip[] audioSources;
	public string scenes;
	public string[] fourScenes = new string[]{"_Game_Valley","_Game_China","_Game_Desert","_Game_Universe"};
	
    
    void Start() {
        scenes = gameObject.GetComponent<_Data>().scenes;
    }
	
	void OnEnable(){
		if(MyMission.matchMode == MyMission.story){
		
		} 
		// Start runs after OnEnable on the first enable, so this 0.4 second delay means
		// toChooseVehicle sees scenes already filled in.
		Invoke("toChooseVehicle",0.4f);
	}
  
    /// <summary>
    /// Spawns terrains[number] at (-8, 0, 0); an empty array spawns nothing, and number must be a
    /// valid index.
    /// </summary>
    public void becomeTerrain(GameObject[] terrains,int number){
        Debug.Log("terrainNum : " + number);
        if (terrains.Length > 0)
        {
            Instantiate(terrains[number], new Vector3(-8, 0, 0), Quaternion.identity);
        }
    }
    /// <summary>
    /// The first clone found among Vehicle0(Clone), Vehicle1(Clone) and so on decides the outcome.
    /// A match is kept, any other is destroyed and replaced, and with none found the saved vehicle
    /// spawns on the last pass. Example: saved vehicle 2 with Vehicle1(Clone) present destroys it
    /// and spawns vehicles[2].
    /// </summary>
    public void toChooseVehicle() {
		string[] getIntName = GetComponent<_Data>().getIntName;
		int[] getInt = GetComponent<_Data>().getInt;
		
        Debug.Log(getIntName[20]+"!!!");
        vehicle = _PlayerPrefs.getValueFromKey(getIntName, getInt, "Vehicle");
        //你要被实例化为什么样，你这辆车的key
        for (int i=0;i<=vehicles.Length-1;i++) {
           GameObject mycar=GameObject.Find("Vehicle"+i+"(Clone)");
           if (mycar==null && i==vehicles.Length-1) {
				Debug.Log("vehiclesvehicles:"+vehicle);
				// Vehicles 0 to 3 use the overload that reads saved parts; higher indices use the
				// one without parts.
				if(vehicle <= 3 ){ 
				toBeTransform(vehicles[vehicle],scenes,vehicle,getIntName,getInt);
				}else{
				toBeTransform(vehicles[vehicle],scenes,vehicle,getIntName,getInt,true);
				}
                return;
            } 
           if (mycar!=null && mycar.name!=vehicles[vehicle].name+"(Clone)") {
               DestroyObject(mycar);
			   if(vehicle <= 3 ){ 
               toBeTransform(vehicles[vehicle],scenes,vehicle,getIntName,getInt);
			   }else{
			   toBeTransform(vehicles[vehicle],scenes,vehicle,getIntName,getInt,true);
			   }
               return;
           }
           if (mycar!=null && mycar.name==vehicles[vehicle].name+"(Clone)") {
               return;
           }
                
        }
    }

	private void toBeTransform(GameObject transformMycar,string scenes,int vehicleNum,string[] keyArr,int[] valueArr){
		// Index 0 is remapped to 1, so vehicle 0 shares vehicle 1's part keys and the Panelm1
		// panel.
		if(vehicleNum == 0){ vehicleNum=1; }
        GameObject mycar = Instantiate(transformMycar, new Vector3(0, 0, 0), transform.rotation) as GameObject;
		//值默认0表示该零件为基础零件
		//2表示解锁了，未装备；1：表示装备 显示灰色以示未装备
        int Scenes = 0;
        int propeller = 0;
        int bumper = 0;
        int wheelNum = 0;
        int character = 0;
        // Only this scene name counts as the select screen (Scenes 0); any other name is treated
        // as gameplay (Scenes 1).
        if (scenes == "_UI_SelectCar") {
			//车体系数默承3
			if(vehicleNum==3){
				mycar.transform.localScale = 0.75f * mycar.transform.localScale;
			}
            GameObject.Find("_GamIn_Panel").SetActiveRecursively(false);
			//车体情况
            Scenes = 0;
            propeller = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "propellerVehicle" + vehicleNum);
            bumper = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "bumperVehicle" + vehicleNum);
            wheelNum = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "wheelsVehicle" + vehicleNum);
            character = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "character");
            //propeller  bumper是属于车体的零件
            if (propeller > 0)
            {
                // A part value above 0 enables its box collider; GameObject.Find sees only active
                // objects, so the box must be active.
                GameObject.Find("propeller_box").collider.enabled = true;
            }
            if (bumper > 0)
            {
                GameObject.Find("bumper_box").collider.enabled = true;
            }
		} else {
            GameObject.Find("_GamIn_Panel").SetActiveRecursively(true);  
            if (MyMission.matchMode == MyMission.mission) _MissionLabel.MissionDisplay((int)MyMission.numberOfCurrentMission);
            Scenes = 1;
            propeller = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "propellerVehicle" + vehicleNum);
            bumper = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "bumperVehicle" + vehicleNum);
            wheelNum = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "wheelsVehicle" + vehicleNum);
            character = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "character");
            //bumper是属于车体的零件
            Debug.Log("Body: " + bumper);
            GameObject Camera3 = GameObject.Find("Camera3");
            Camera3.GetComponent<Camera>().enabled = true;
            Camera3.GetComponent<AudioListener>().enabled = true;
            GameObject Camera2 = GameObject.Find("Camera2");
            Camera2.GetComponent<Camera>().enabled = true;

            Debug.Log(Camera3+"ca");
            //propeller  bumper是属于车体的零件
            if (propeller > 0)
            {
                GameObject.Find("propeller_box").collider.enabled = true;
            }
            if (bumper > 0)
            {
                Debug.Log(GameObject.Find("bumper_box"));                
                GameObject.Find("bumper_box").collider.enabled = true;
                // Bumper value 3 also shows every renderer under saw and starts its animation.
                if (bumper == 3) {
                    GameObject saw = GameObject.Find("saw");
                    Renderer[] renderers = saw.GetComponentsInChildren<Renderer>();
                    for (int j = 0; j <= renderers.Length - 1; j++) {
                        renderers[j].enabled = true;
                    }
                    saw.animation.enabled = true;
                    saw.animation.Play();
                }
            }
        }

        // Scenes tells ChangeCar whether this is the select screen (0) or gameplay (1).
        GameObject.Find("Panelm" + vehicleNum).GetComponent<ChangeCar>().selectCar(Scenes,propeller,bumper,character,wheelNum);
	}

	/// <summary>
	/// Variant for vehicles above 3: isBoot only affects a log line, index 0 is not remapped, and
	/// no part values are read.
	/// </summary>
	private void toBeTransform(GameObject transformMycar,string scenes,int vehicleNum,string[] keyArr,int[] valueArr,bool isBoot){
		if(!isBoot){
		Debug.Log("it is not booted");	
		}
		GameObject mycar = Instantiate(transformMycar, new Vector3(0, 0, 0), transform.rotation) as GameObject;
		//值默认0表示该零件为基础零件
		//2表示解锁了，未装备；1：表示装备 显示灰色以示未装备
		int Scenes = 0;
		int character = 0;
		if (scenes == "_UI_SelectCar") {
			GameObject.Find("_GamIn_Panel").SetActiveRecursively(false);
			//车体情况
			Scenes = 0;
			character = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "character");
		} else {
			GameObject.Find("_GamIn_Panel").SetActiveRecursively(true);  
			if (MyMission.matchMode == MyMission.mission) _MissionLabel.MissionDisplay((int)MyMission.numberOfCurrentMission);
			Scenes = 1;
			character = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "character");
			GameObject Camera2 = GameObject.Find("Camera2");
			Camera2.GetComponent<Camera>().enabled = true;
			GameObject Camera3 = GameObject.Find("Camera3");
			Camera3.GetComponent<Camera>().enabled = true;
			Camera3.GetComponent<AudioListener>().enabled = true;
		}
		
		// Propeller and bumper are passed as 0 and wheels as -1 in place of saved values.
		GameObject.Find("Panelm" + vehicleNum).GetComponent<ChangeCar>().selectCar(Scenes,0,0,character,-1);
		}
}
