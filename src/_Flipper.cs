/*
 * Runs the end-of-race results sequence. A Pause overload starts coroutines that dim the game,
 * slide in the top and bottom bars, reveal the stats table and then each label in turn. It ends by
 * either showing a success or failure banner or leaving for a menu. dataTotols fills the labels
 * and credits coins. Progress lives in static fields on MyMission and tempScheduleForStory and is
 * saved through _PlayerPrefs. Every exit goes through BackTo, which loads lotteryDraw with the
 * real destination stored in _PlayerPrefs.theScene.
 */
using UnityEngine;
using System.Collections;

public class _Flipper : MonoBehaviour {
	public UILabel cacaca;
	public UILabel hits;
	public UILabel crits;
	public UILabel gold;
	public UILabel distance;
	public UISprite backGround;
	public GameObject dataTable;
	public UISprite missionComplete;
	public UISprite zhezhao;
	public GameObject gamePanel;
	public UISprite backDown;
	public UISprite backTop;
	public UISprite overStory;
	private Color tempColor;
	public string scene;
	public int vehicleNumber;
	/// <summary>
	/// One-shot guard: both Pause overloads check it and clear it, so any later call on this
	/// instance does nothing.
	/// </summary>
	public bool canDo=true;

	/// <summary>
	/// When true, Pause(int) in mission mode keeps the money, returns to _UI_Modified and clears
	/// the flag again.
	/// </summary>
	public static bool severalDaysModeInMission;

	public GameObject weibo;
	public GameObject GetDiamond;
	// Use this for initialization
	void Start () {
		// Start takes the scene name from chooseCar_Running on the Data object, while dataTotols
		// reads _Data.scenes from that same object.
		scene=GameObject.Find("Data").GetComponent<chooseCar_Running>().scenes;
		// Every overlay starts hidden; the Pause coroutines re-enable them on their timeline.
		backGround.gameObject.SetActiveRecursively(false);
		missionComplete.gameObject.SetActiveRecursively(false);
		zhezhao.gameObject.SetActiveRecursively(false);
		dataTable.gameObject.SetActiveRecursively(false);
		Debug.Log("1111111111111111");
		backDown.gameObject.SetActiveRecursively(false);
		backTop.gameObject.SetActiveRecursively(false);
		overStory.gameObject.SetActiveRecursively(false);
	}
	
	public void dataTotols(int chance,int hit,int crit,float distancee){
		int GotCoins=0;
		GameObject datas=GameObject.Find("Data");
		string scenes=datas.GetComponent<_Data>().scenes;
		// Distance is capped per scene before anything is derived, so both coins and the shown
		// distance use the capped value: Valley 1500, China 2000, Desert and Universe 3000, other
		// scenes uncapped.
		if(scenes=="_Game_Valley" && distancee>1500 ){
			distancee=1500;
		}
		if(scenes=="_Game_China" && distancee>2000 ){
			distancee=2000;
		}
		if((scenes=="_Game_Desert" || scenes=="_Game_Universe") ){
			if(distancee>3000 ){
				distancee=3000;
			}
		}
		cacaca.text=Format(chance);
		hits.text=Format(hit);
		crits.text=Format(crit);
		// Example: distance 1200.3 rounds up to 1201 for 18015, plus 4 hits (400) and 2 crits
		// (600), giving 19015 coins.
		GotCoins=15 * Mathf.CeilToInt(distancee) + 100 * hit + 300 * crit;
		gold.text=Format(GotCoins);
		// Coins are credited only in story mode, by reading the saved money, adding GotCoins and
		// writing it back.
		if(MyMission.matchMode==MyMission.story){
			_PlayerPrefs.setCurrentValues(datas.GetComponent<_Data>().getIntName,datas.GetComponent<_Data>().getInt,"money",_PlayerPrefs.getValueFromKey(datas.GetComponent<_Data>().getIntName,datas.GetComponent<_Data>().getInt,"money")+GotCoins);
		}
		distance.text=Format(Mathf.CeilToInt(distancee));
	}

	public void Pause(bool isSuccess,int matchMode){
		if(canDo){
			// Timeline in seconds from the call: shade and hide the game panel at 0, bars at 1
			// (tweening for 1.5), table at 3.5, one label every 0.3 from 3.8 to 5.0, banner at
			// 6.5.
			StartCoroutine(Shade(zhezhao.gameObject,0f));
			StartCoroutine(upDown(backTop,backDown,1f));
			StartCoroutine(DataTable(dataTable,3.5f));	
			StartCoroutine(Data(cacaca,3.8f));
			StartCoroutine(Data(hits,4.1f));
			StartCoroutine(Data(crits,4.4f));
			StartCoroutine(Data(gold,4.7f));
			StartCoroutine(Data(distance,5.0f));
			// All three modes start the same banner coroutine; isSuccess alone decides what it
			// does.
			if(matchMode==MyMission.story){
				Debug.Log("alalallalalalalallalalaallalalal::::"+isSuccess);
				StartCoroutine(MissionComplete(missionComplete.gameObject,6.5f,isSuccess));
			}else if(matchMode==MyMission.mission){
				StartCoroutine(MissionComplete(missionComplete.gameObject,6.5f,isSuccess));
			}else if(matchMode==MyMission.survival){
				StartCoroutine(MissionComplete(missionComplete.gameObject,6.5f,isSuccess));
			}
			canDo=false;
		}
		
		
	}

	/// <summary>
	/// Same reveal timeline with no banner; instead each mode leaves for its menu at 6.5 s.
	/// </summary>
	public void Pause(int matchMode){
		if(canDo){
			StartCoroutine(Shade(zhezhao.gameObject,0f));
			StartCoroutine(upDown(backTop,backDown,1f));
			StartCoroutine(DataTable(dataTable,3.5f));
			StartCoroutine(Data(cacaca,3.8f));
			StartCoroutine(Data(hits,4.1f));
			StartCoroutine(Data(crits,4.4f));
			StartCoroutine(Data(gold,4.7f));
			StartCoroutine(Data(distance,5.0f));
			if(matchMode==MyMission.story){
				GameObject.Find("Data").GetComponent<_Data>().SetIntAll();
				StartCoroutine(BackTo("_UI_SelectCar",6.5f));
			}else if(matchMode==MyMission.mission){
				// The two checks are exclusive because the flag changes only inside the second.
				// Without several-days mode, the saved money is zeroed before returning to the
				// mission list.
				if(!severalDaysModeInMission){
					_Data data=GameObject.Find("Data").GetComponent<_Data>();
					_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"money",0);
					StartCoroutine(BackTo("_UI_Mission",6.5f));
				}
				if(severalDaysModeInMission){
					GameObject.Find("Data").GetComponent<_Data>().SetIntAll();
					StartCoroutine(BackTo("_UI_Modified",6.5f));
					severalDaysModeInMission=false;
				}
			}else if(matchMode==MyMission.survival){
				StartCoroutine(BackTo("_UI_SelectCar",6.5f));
			}
			canDo=false;
		}
		
		
	}

	IEnumerator upDown(UISprite up,UISprite down,float delay){
		yield return new WaitForSeconds(delay);
		up.gameObject.SetActiveRecursively(true);
		down.gameObject.SetActiveRecursively(true);
		TweenPosition.Begin(down.gameObject,1.5f,new Vector3(480,-566,-42));
		TweenPosition.Begin(up.gameObject,1.5f,new Vector3(480,-68,-42));
		StartCoroutine(displayWeiboAndDiamond());
	}
	
	IEnumerator displayWeiboAndDiamond(){
		yield return new WaitForSeconds(1.55f);
	}

	IEnumerator Shade(GameObject ui,float delay){
		yield return new WaitForSeconds(delay);
		Debug.Log("qwerrtyyutyiuyituoiopasgfsdfgdhfghfghljzxbvxmvcbmvbnvb");
		// Hiding gamePanel here removes the in-race UI at the moment the shade appears.
		gamePanel.SetActiveRecursively(false);
		ui.SetActiveRecursively(true);
	}
	
	IEnumerator DataTable(GameObject ui,float delay){
		yield return new WaitForSeconds(delay);
		ui.SetActiveRecursively(true);
	}
	
	
	IEnumerator MissionComplete(GameObject ui,float delay,bool isSuccess){
		yield return new WaitForSeconds(delay);
		ui.SetActiveRecursively(true);
		Debug.Log("mission:"+isSuccess);
		Debug.Log("mission:"+isSuccess);
		Debug.Log("mission:"+isSuccess);
		Debug.Log("mission:"+isSuccess);
		Debug.Log("mission:"+isSuccess);
		if(isSuccess){
			//set money to 0
			GameObject dataM=GameObject.Find("Data");
			_PlayerPrefs.setCurrentValues(dataM.GetComponent<_Data>().getIntName,dataM.GetComponent<_Data>().getInt,"money",0);
			dataM.GetComponent<_Data>().SetIntAll();
			ui.GetComponent<UISprite>().spriteName="_UI_GameLevel_missionComplete";
			ui.transform.localScale=ui.transform.localScale*1.5f;
			if(MyMission.matchMode==MyMission.story){
				// matchScenes counts cleared story stages. It is saved at once and compared with
				// ConqureStory to detect the final stage.
				tempScheduleForStory.matchScenes++;
				Debug.Log(tempScheduleForStory.matchScenes+"~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~::::matchScenes");
				_PlayerPrefs.setStory();
				// On the last stage the story-over overlay appears after 1 s and waits for a
				// click; on any other stage the day is reset and play returns to car selection.
				if(tempScheduleForStory.matchScenes==tempScheduleForStory.ConqureStory){
					StartCoroutine(StoryComplete(overStory.gameObject,1.0f,"overStorySuccess"));
					//if complete story must return to the first day of story
					_PlayerPrefs.DataDeleteInt(GameObject.Find("Data").GetComponent<_Data>().getIntName);
				}
				
				if(tempScheduleForStory.matchScenes!=tempScheduleForStory.ConqureStory){
					aa.currentDay=0;
					_PlayerPrefs.setDayForStory();
					StartCoroutine(BackTo("_UI_SelectCar",1.0f));
				}
				
				// Runs on every story success, using the already incremented stage index.
				_PlayerPrefs.setCarNumberForStory(vehicleNumber,tempScheduleForStory.matchScenes);
			}
			if(MyMission.matchMode==MyMission.mission){
				Debug.Log(MyMission.numberOfCurrentMission+",,,,"+MyMission.numberOfMission+"~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
				// Only clearing the newest unlocked mission unlocks another. For example, current
				// index 4 with numberOfMission 5 raises it to 6 and advances sceneMode, which
				// wraps from 3 back to 0.
				if(int.Parse(MyMission.numberOfCurrentMission.ToString())+1==MyMission.numberOfMission){
					MyMission.numberOfMission++;
					if((++MyMission.sceneMode)==4){
						MyMission.sceneMode=0;
					}
				}
				_PlayerPrefs.setMission();
				MyMission.currentDay=0;
				MyMission.numberOfProp=0;
				StartCoroutine(BackTo("_UI_Mission",1.0f));
			}
		}
		if(!isSuccess){
			ui.GetComponent<UISprite>().spriteName="_UI_GameLevel_missionFailed";
			ui.transform.localScale=ui.transform.localScale*1.5f;
			// A failed story shows the failure overlay at 1 s, which also resets story progress,
			// and leaves for _UI_Main at 2 s whether or not it is clicked.
			if(MyMission.matchMode==MyMission.story){
				StartCoroutine(StoryComplete(overStory.gameObject,1.0f,"overStoryFailed"));
				StartCoroutine(BackTo("_UI_Main",2.0f));
			}
			if(MyMission.matchMode==MyMission.mission){
				MyMission.currentDay=0;
				StartCoroutine(BackTo("_UI_Mission",1.0f));
				MyMission.numberOfProp=0;
			}
		}
	}
	
	IEnumerator StoryComplete(GameObject ui,float delay,string uiName){
		yield return new WaitForSeconds(delay);
		ui.SetActiveRecursively(true);
		Debug.Log("zouzouzouzouzouzouzouzouzouzouzouzouzouzouzouzouzouzou"+ui.name);
		ui.GetComponent<UISprite>().spriteName=uiName;
		// Clears the day, prop count and stage counter and saves them, so the next story run
		// starts from its first stage.
		aa.currentDay=0;
		_PlayerPrefs.setDayForStory();
		MyMission.numberOfProp=0;
		tempScheduleForStory.matchScenes=0;
		_PlayerPrefs.setStory();
		// NGUI sends clicks only to objects with a collider, hence the BoxCollider added with the
		// handler.
		UIEventListener.Get(ui).onClick+=OverColdOver;
		ui.AddComponent<BoxCollider>().enabled=true;
	}
	
	private void OverColdOver(GameObject go){
		StartCoroutine(BackTo("_UI_Main",1.0f));
	}
	
	IEnumerator Data(UILabel data,float delay){
		yield return new WaitForSeconds(delay);
		data.enabled=true;
	}
	


	IEnumerator BackTo(string scenes,float delay)
	{		
		Debug.Log(Time.time+delay);
		yield return new WaitForSeconds(delay);
		// The count is reset before every exit; lotteryDraw loads next and later reads theScene
		// for the real destination.
		GetAndSetTime.count=0;
		Debug.Log(Time.time+delay);
		_PlayerPrefs.theScene=scenes;
		Application.LoadLevel("lotteryDraw");
		
	}
	
	//back to main ui
	IEnumerator BackToMain(float delay)
	{
		// Same as BackTo, with _UI_Main fixed as the destination.
		yield return new WaitForSeconds(delay);
		GetAndSetTime.count=0;
		_PlayerPrefs.theScene="_UI_Main";
		Application.LoadLevel("lotteryDraw");
	}

	
	/// <summary>
	/// Left-pads to five digits: 7 becomes "00007" and 1234 becomes "01234"; values of 10000 and up
	/// are unpadded.
	/// </summary>
	private string Format(int number){
		string str="null";
		if(number<10){
			str="0000"+number.ToString();
		}else if(number<100){
			str="000"+number.ToString();
		}else if(number<1000){
			str="00"+number.ToString();
		}else if(number<10000){
			str="0"+number.ToString();
		}else{
			str=number.ToString();
		}
		return str;
	}
		
}
