/*
 * Shows a random tip and a filling bar while the scene named in _Load_Scenes.scenesLevel loads
 * asynchronously, starting one second after Start.
 */
using UnityEngine;
using System.Collections;

public class _Loading_UI : MonoBehaviour {

	public UISlider Loading;
	public float Smooth;
	public GameObject[] Now;
	public string nextScene;
	private AsyncOperation asy;
	public UISlider Blood1;
	private bool isLoaded;
	public UILabel text;
	public string[] loadingText=new string[15];
	
	void Awake(){
		
		// Called from Awake so the tip is set before the first frame is drawn.
		SeeThat();
	}
	
	void Start () {
		// Invoke runs on scaled time, so the time scale is reset here to make the one-second delay
		// fire even if the scale was 0 on arrival.
		Time.timeScale=1;
		nextScene= _Load_Scenes.scenesLevel;
		if(_Load_Scenes.scenesLevel=="_Game_Valley" && GameObject.Find("Music")!=null){
			Destroy(GameObject.Find("Music"));
		}
		Invoke("loading",1.0f);
	}
	
	void loading(){
		StartCoroutine(loadGo());
	}
	
	IEnumerator loadGo(){
		// Yielding only waits; the async operation switches to the scene once it is done.
		asy=Application.LoadLevelAsync(_Load_Scenes.scenesLevel);
		Debug.Log("asy : "+asy.progress);
		yield return asy;
	}
	
	void OnEnable(){
		
	}
	
	void Update(){
		if(Loading.sliderValue<1.0f)
		{
			// The bar advances by frame count: starting from Smooth 0, it fills after 20 frames at
			// 0.05 each.
			Loading.sliderValue=0.05f*(Smooth++);
		}
		
	}
	
	private void SeeThat(){
		// The integer Random.Range excludes its maximum, so this picks 1 to 16, one value per tip.
		int currentNumber=Random.Range(1,17);
		Debug.Log(currentNumber);
		switch (currentNumber){
		case 1:
			text.text="Using the propeller needs no fuel consumption.";
			break;
		case 2:
			text.text="You will no longer fear crash with better bumper.";
			break;
		case 3:
			text.text="Don't forget to upgrade your vehicle at any time.";
			break;
		case 4:
			text.text="You will ignore the gravity by using the propeller in the air.";
			break;
		case 5:
			text.text="Watch the fuel quantity while racing.";
			break;
		case 6:
			text.text="You can hire a Skeleton or Frog as reinsman in the store.";
			break;
		case 7:
			text.text="Why not consider using the fuel tank \n if you think the destination is too far away?";
			break;
		case 8:
			text.text="Having a motorcycle($500) doesn't represent you are Johnny Blaze.";
			break;
		case 9:
			text.text="The transmission has a highcost performance out of your imagination.";
			break;
		case 10:
			text.text="It's more important to get to the destination than to kill zombies \n (that's what zombies expected)";
			break;
		case 11:
			text.text="Aliens come to the earth to make trouble without passports.";
			break;
		case 12:
			text.text="Killing zombies isn't outdoor activity, which is important to you.";
			break;
		case 13:
			text.text="Tell your brother what happen in the game is false.";
			break;
		case 14:
			text.text="There are no traffic lights and tickets no matter how fast you are.";
			break;
		case 15:
			text.text="The name of Chinese zombie is not Chen.";
			break;
		case 16:
			text.text="Don't try to draw attention of zombies with plants, just crash!";
			break;
		default:
			Debug.Log("have no mission");
			break;
		}
	}
	
	
}
