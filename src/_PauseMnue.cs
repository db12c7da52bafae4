/*
 * Stops game time when enabled and routes clicks on three buttons through one handler. That
 * handler disables every button's collider and calls the method on this object named after the
 * clicked button, such as the three Pause methods below. Each of these sets the time scale back to
 * 1 before it resumes, restarts or leaves.
 */
using UnityEngine;

public class _PauseMnue : MonoBehaviour {
	public float waitTime;
	public int count;

	public GameObject[] go=new GameObject[3];

	void OnEnable(){
		for (int i=0;i<3;i++) {
			UIEventListener.Get (go [i]).onClick += SomeTimeWeAreWait;
		}
		Time.timeScale=0.0f;
	}

	void SomeTimeWeAreWait(GameObject obj){
		for (int i=0;i<3;i++) {
			// Turning off all three colliders stops a second click from sending another message
			// while the first is handled.
			go [i].GetComponent<BoxCollider> ().enabled = false;
		}
		// SendMessage calls the method whose name matches obj.name on every component of this
		// object.
		SendMessage (obj.name);
	}

	void PauseResumeGame(){
		Time.timeScale = 1.0f;
		Debug.Log ("Resume The Game In This Time!!!");
		Destroy(this.gameObject);
	}

	void PauseRestart(){
		Time.timeScale = 1.0f;
		Debug.Log ("Restart the game in here!!!");
		string scene = GameObject.Find ("Data").GetComponent <_Data> ().scenes;
		if (MyMission.matchMode == MyMission.story) {
			aa.numberOfHit = 0;
			aa.numberOfMummy = 0;
			aa.numberOfChance = 0;
			aa.numberOfGold = 0;
		} 
		if (MyMission.matchMode == MyMission.mission) {
			MyMission.numberOfMummy = 0;
			MyMission.numberOfSaw = 0;
			MyMission.numberOfPetrol = 0;
			MyMission.numberOfEnergy = 0;
			MyMission.numberOfProp = 0;
		}
		Application.LoadLevel (scene);
	}

	void PauseMainMenu(){
		Time.timeScale = 1.0f;
		GetAndSetTime.count = 0;
		Debug.Log ("Go back Main you know!!");
		Application.LoadLevel ("_UI_Main");
	}
}
