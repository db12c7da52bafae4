/*
 * Story progress: matchScenes counts the stages cleared and is the index of the next stage's scene; it
 * starts from what _PlayerPrefs.setStory saved. The fourth stage is the universe.
 */
using UnityEngine;

public class tempScheduleForStory {
	public static int matchScenes = PlayerPrefs.GetInt("matchScenes", 0);
	public static int universe = 3;
	public static int ConqureStory = 4;
}
