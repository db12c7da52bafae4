/*
 * Tests of the race's pause menu: opening it stops time, and each of its buttons brings time back
 * before resuming, restarting or going to the main menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseTests : Game
{
	/// <summary>
	/// How many times the race scene was set up, so 2 means a restart loaded it again.
	/// </summary>
	int loads;

	// A race with its Data and the pause menu, whose buttons are named after the actions; then the menu opens.
	void Open(int mode)
	{
		GameObject menu = null;
		MyMission.matchMode = mode;
		Host.Load("_Game_China", () =>
		{
			loads++;
			Data("_Game_China");
			var pause = Add<_PauseMnue>("Pause");
			pause.go = new[] { "PauseResumeGame", "PauseRestart", "PauseMainMenu" }.Select(n => Button(n, pause.gameObject)).ToArray();
			(menu = pause.gameObject).SetActiveRecursively(false);
		});
		Host.Step(0.1f);
		// The menu starts inactive; activating it is what sets timeScale to 0.
		menu.SetActiveRecursively(true);
		Assert.Equal(0, Time.timeScale);
	}

	static void Click(string button)
	{
		GameObject b = GameObject.Find("Pause/" + button);
		Assert.True(UICamera.Click(b));
		// The button takes one click and refuses a second.
		Assert.False(UICamera.Click(b));
		Host.Step(0.1f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void OpeningStopsTimeAndResumeRestartsItAndCloses()
	{
		Open(MyMission.story);
		Click("PauseResumeGame");
		Assert.Null(GameObject.Find("Pause"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void RestartResetsTheModesCountersAndLoadsTheRaceAgain(bool story)
	{
		aa.numberOfHit = aa.numberOfMummy = aa.numberOfChance = aa.numberOfGold = 1;
		MyMission.numberOfMummy = MyMission.numberOfSaw = MyMission.numberOfPetrol = MyMission.numberOfEnergy = MyMission.numberOfProp = 1;
		Open(story ? MyMission.story : MyMission.mission);
		Click("PauseRestart");
		Assert.Equal(2, loads);
		// A story restart clears the aa counters and keeps MyMission's; a mission restart does the
		// reverse.
		Assert.Equal(story ? 0 : 4, aa.numberOfHit + aa.numberOfMummy + aa.numberOfChance + aa.numberOfGold);
		Assert.Equal(story ? 5 : 0, MyMission.numberOfMummy + MyMission.numberOfSaw + MyMission.numberOfPetrol + MyMission.numberOfEnergy + MyMission.numberOfProp);
	}

	[Fact]
	public void MainMenuLoadsTheMainMenu()
	{
		GetAndSetTime.count = 3;
		Open(MyMission.mission);
		Click("PauseMainMenu");
		// Going to the main menu also sets GetAndSetTime.count back from 3 to 0.
		Assert.Equal("_UI_Main", Application.loadedLevelName);
		Assert.Equal(0, GetAndSetTime.count);
	}
}
