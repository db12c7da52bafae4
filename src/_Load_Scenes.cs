/*
 * Wires menu buttons to scene changes, with each Scene entry pairing a button with a target level.
 * A click records the target in the static scenesLevel and updates the match mode and saved
 * progress. It then loads either the Loading scene, which reads scenesLevel, or the shop directly.
 * Leaving the shop returns to the menu scene remembered in PlayerPrefs.
 */
using UnityEngine;

public class _Load_Scenes : MonoBehaviour {

	
	[System.Serializable]
	public class Scene
	{
		public GameObject button;
		public string levelName;
		
	}
	
	public string currentscenes;
	
	public Scene[] scene=new Scene[0];
	public static string scenesLevel;
	public _Data data;
	public _Shop_Soso shop;
	
	
	public string levelName;
	public string[] scenes;

	// Use this for initialization
	void Start () {
		// In these menus the last entry is the play button. Its target is replaced by the game
		// scene for the current story stage or mission scene mode before any handlers are
		// attached.
		if(currentscenes=="_UI_SelectCar" || currentscenes=="_UI_Modified" || currentscenes=="_UI_Mission"){
			Debug.Log("currentScenes :::  "+currentscenes);
			if(MyMission.matchMode==MyMission.story){
				scene[scene.Length-1].levelName=scenes[tempScheduleForStory.matchScenes];
			}
			if(MyMission.matchMode==MyMission.mission){
				scene[scene.Length-1].levelName=scenes[MyMission.currentSceneMode];
				GameObject backButton=GameObject.Find("_Select_Button_Back");
				if(backButton==null){
					Debug.Log("back mei you xiao shi!!!!");
				}
				if(backButton!=null){
					backButton.SetActiveRecursively(false);
				}
			}
		}
		for(int i=0;i<=scene.Length-1;i++)
		{
			// Entries whose levelName is still empty at this point get no handler, so their
			// buttons do nothing here.
			if(!string.IsNullOrEmpty(scene[i].levelName))
			{
		
			
			UIEventListener.Get(scene[i].button).onClick+=Sceneslevel;
			
			}
		}
		
	}
	
	void Sceneslevel(GameObject button)
	{
		
	
		for(int i=0;i<=scene.Length-1;i++){


		if (scene[i].button==button)
		{
			if(data!=null)
			{
				// These mode branches use the mode from before this click; a mode button updates
				// matchMode only further down.
				if(MyMission.matchMode==MyMission.story){
					_PlayerPrefs.DataSetInt(data.getIntName,data.getInt);
				}
				if(MyMission.matchMode==MyMission.mission){
					//change the mission
					
					if(scene.Length>10){
						// Only the mission grid has more than 10 entries. The mission index is
						// page*10 + button label - 1, so page 1, label 4 gives 13.
						MyMission.numberOfCurrentMission=_CanPressForMission.currentMissionNum*10+
							float.Parse(scene[i].button.GetComponentInChildren<UILabel>().text)-1;
						_Data dataV=GameObject.Find("Counet").GetComponent<_Data>();
						_PlayerPrefs.DataGetIntForMission(dataV.getInt,MyMission.numberOfCurrentMission);
						int carNumber=_PlayerPrefs.setCarNumberForMission();
						Debug.Log("carNumber:::"+carNumber+"!!!!!!!!!!!!!!!!!!");
						_PlayerPrefs.setCurrentValues(dataV.getIntName,dataV.getInt,"Vehicle",carNumber);
						Debug.Log("keyOfVehicle::::::"+dataV.getInt[20]+dataV.getInt[6]);
						// The scene mode is the mission index modulo 4, so mission 13 uses
						// scenes[1].
						MyMission.currentSceneMode=int.Parse(Mathf.Round(MyMission.numberOfCurrentMission-
						  Mathf.FloorToInt(MyMission.numberOfCurrentMission/4)*4).ToString());
						
						Debug.Log("numberOfCurrentMission::::"+MyMission.numberOfCurrentMission+""+MyMission.currentSceneMode);
						scene[i].levelName=scenes[MyMission.currentSceneMode];
						Debug.Log("numberOfCurrentMission::::"+MyMission.numberOfCurrentMission
						          +""+MyMission.currentSceneMode+""+scene[i].levelName);
					}
					_PlayerPrefs.DataSetIntForMission(data.getIntName,data.getInt,MyMission.numberOfCurrentMission);
				}
				if(scene[i].button.name=="_Survival"){
					MyMission.matchMode=MyMission.survival;

				}
				if(scene[i].button.name=="MISSION"){
					MyMission.matchMode=MyMission.mission;
				}
				if(scene[i].button.name=="STORY"){
					MyMission.matchMode=MyMission.story;
				}
			}
			if(scene[i].button.name!="_Shop_Button_Back")
			{
				// Store buttons remember the current menu so the shop's back button can return to
				// it, and they bypass the Loading scene.
				if(scene[i].button.name=="_Select_Button_Menu_STORE" || scene[i].button.name=="STORE"){
					PlayerPrefs.SetString("senesName",currentscenes);
					Debug.Log(scenesLevel+": SetscenesLevel");
					scenesLevel=scene[i].levelName;
					Application.LoadLevel("_UI_Shop");
					return;
				}
				scenesLevel=scene[i].levelName;
			}
			
			
			if(scene[i].button.name=="_Shop_Button_Back"){
				if(shop!=null){
					Debug.Log("yayayayayayayayyayayyayayayayayayayayay");
					_PlayerPrefs.DataSetInt(shop.itemAllname,shop.itemAllInt);
				}
				scenesLevel=PlayerPrefs.GetString("senesName","none");
				Debug.Log(scenesLevel+": GetscenesLevel");
				Application.LoadLevel(scenesLevel);
				return;
			}
			
			Application.LoadLevel("Loading");
			
		
		}
		}
		Debug.Log(MyMission.matchMode+"matchMode~~~~~~~~~~~~~~~~~~~~~~~~");
	}
	
}
