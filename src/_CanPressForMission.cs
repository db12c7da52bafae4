/*
 * The page of the mission grid that is shown, ten missions a page.
 */
public class _CanPressForMission {
	public static int currentMissionNum;
}
