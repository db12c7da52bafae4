/*
 * The match state shared by every scene: the mode chosen (story, mission or survival; none at the start),
 * the race counters, the mission being played and its scene, the missions unlocked and the scene mode of
 * the newest one, which start from what _PlayerPrefs.setMission saved.
 */
using UnityEngine;

public class MyMission {
	public static int story = 1;
	public static int mission = 2;
	public static int survival = 3;
	public static int matchMode;

	public static int numberOfMummy;
	public static int numberOfEnergy;
	public static int numberOfPetrol;
	public static int numberOfProp;
	public static int numberOfSaw;

	//page*10 + button - 1
	public static float numberOfCurrentMission;
	public static int numberOfMission = PlayerPrefs.GetInt("numberOfMission", 1);
	//scene 0..3 of the newest unlocked mission
	public static int sceneMode = PlayerPrefs.GetInt("sceneMode", 0);
	public static int currentSceneMode;
	public static int currentDay;
}
