/*
 * Keeps one background music object alive across scene loads, using the static count that
 * alternates between 0 and 1. At 0 it renames Music1 to Music and marks it persistent. At 1 it
 * keeps the scene's own music2 and drops the old Music, or keeps the old Music and drops music1.
 */
using UnityEngine;

public class GetAndSetTime : MonoBehaviour {

	public static int count = 0;
	public GameObject music2;
	public GameObject music1;
	public GameObject music;
	public GameObject cameram;

	// Use this for initialization
	void Start () {
		if (count==1){
			music = GameObject.Find("Music");
			DontDestroyOnLoad(GameObject.Find("Music"));
			if (music2!=null){
                if (cameram != null)
                {
                    music2.transform.position = cameram.transform.position;
                }
				// Count goes back to 0, so the next scene's Start treats its music as new.
				Destroy(music);
				count=0;
			}else if (music!=null){
				if (cameram!=null){
                    music.transform.position = cameram.transform.position;
				}
				if (music1!=null){
					Destroy(music1);
				}
			} 
		}else if (count==0){
			if (GameObject.Find("Music1")!=null){
				GameObject.Find("Music1").name = "Music";
			}
			DontDestroyOnLoad(GameObject.Find("Music"));
			count = 1;
		}
	}

	public void setTheTimeOfMusic(){

	}
}
