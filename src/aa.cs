/*
 * Values shared in the race: the car's computed properties and the flag that they wait to be applied,
 * the story day (from what _PlayerPrefs.setDayForStory saved), the HUD values and the race counters.
 */
using UnityEngine;

public class aa {
	//伤害 耐久 重量 燃油消耗 燃料值
	public static float[] tempArr;
	public static bool tagOfGraphic;
	public static int currentDay = PlayerPrefs.GetInt("currentDay", 0);
	//0..1
	public static float zhizhen;
	public static float[] sliderValue;
	public static string[] statistics;
	public static int numberOfHit;
	public static int numberOfMummy;
	public static int numberOfChance;
	public static int numberOfGold;
}
