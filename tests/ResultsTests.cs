using UnityEngine;
using Xunit;

public class ResultsTests : Game
{
	_Data data;
	_Flipper f;

	// A race level: Data with 100 coins, and the results screen with its labels, sprites and panels.
	void Race(string scene = "_Game_Valley")
	{
		Host.Load(scene, () =>
		{
			data = Data(scene, 100);
			data.gameObject.AddComponent<chooseCar_Running>();
			f = Add<_Flipper>("Results");
			foreach (var p in typeof(_Flipper).GetFields())
				if (p.FieldType == typeof(UILabel)) p.SetValue(f, Add<UILabel>(p.Name, f.gameObject));
				else if (p.FieldType == typeof(UISprite)) p.SetValue(f, Add<UISprite>(p.Name, f.gameObject));
				else if (p.FieldType == typeof(GameObject)) p.SetValue(f, Go(p.Name));
		});
		Host.Step(0.1f);
	}

	static void Exit(float after, string to)
	{
		Host.Step(after);
		Assert.Equal("lotteryDraw", Application.loadedLevelName);
		Assert.Equal(to, _PlayerPrefs.theScene);
	}

	// A save read at the next start by MyMission, tempScheduleForStory or aa.
	static int Saved(string key) { return PlayerPrefs.GetInt(key, -1); }

	[Fact]
	public void AStorySuccessRevealsTheTableCountsTheStageSavesAndGoesBackToTheGarage()
	{
		MyMission.matchMode = MyMission.story;
		tempScheduleForStory.matchScenes = 1;
		PlayerPrefs.SetInt("currentDay", aa.currentDay = 3);
		Race();
		f.Pause(true, MyMission.story);
		f.Pause(true, MyMission.story); // does nothing
		Host.Step(0.1f);
		Assert.False(f.gamePanel.activeInHierarchy);
		Assert.True(f.zhezhao.gameObject.activeInHierarchy);
		Assert.False(f.dataTable.activeInHierarchy);
		Host.Step(6.5f);
		Assert.True(f.dataTable.activeInHierarchy);
		Assert.Equal("(480.0, -68.0, -42.0)", f.backTop.transform.localPosition.ToString());
		Assert.Equal("_UI_GameLevel_missionComplete", f.missionComplete.spriteName);
		Assert.Equal(new[] { 0, 2, 0 }, new[] { Saved("money"), Saved("matchScenes"), Saved("currentDay") });
		Exit(1.1f, "_UI_SelectCar");
	}

	[Theory]
	[InlineData("_Game_Valley", 1500.5f, true, "00007 00042 00123 63600 01500")]
	[InlineData("_Game_Valley", 1200.3f, false, "00007 00042 00123 59115 01201")]
	[InlineData("_Game_China", 2000.5f, false, "00007 00042 00123 71100 02000")]
	[InlineData("_Game_Desert", 3000.5f, false, "00007 00042 00123 86100 03000")]
	[InlineData("_Game_Universe", 3000.5f, false, "00007 00042 00123 86100 03000")]
	[InlineData("_Game_Other", 9000f, false, "00007 00042 00123 176100 09000")]
	public void TotalsCapTheDistanceByLevelWorkOutAndPadTheFiguresAndCreditTheStory(string scene, float distance, bool story, string shown)
	{
		if (story) MyMission.matchMode = MyMission.story;
		Race(scene);
		f.dataTotols(7, 42, 123, distance);
		Assert.Equal(shown, string.Join(" ", f.cacaca.text, f.hits.text, f.crits.text, f.gold.text, f.distance.text));
		Assert.Equal(story ? 63700 : 100, Value(data, "money"));
	}

	[Fact]
	public void AfterTheLastStageTheStoryOverScreenClearsTheSavesAndItsClickLeavesForTheMenu()
	{
		MyMission.matchMode = MyMission.story;
		tempScheduleForStory.matchScenes = 3;
		Race();
		f.Pause(true, MyMission.story);
		Host.Step(7.6f);
		Assert.Equal("overStorySuccess", f.overStory.spriteName);
		Assert.False(PlayerPrefs.HasKey("money"));
		Assert.Equal("_Game_Valley", Application.loadedLevelName);
		Assert.True(UICamera.Click(f.overStory.gameObject));
		Exit(1.1f, "_UI_Main");
		Assert.Equal(0, Saved("matchScenes"));
	}

	[Fact]
	public void AStoryFailureShowsTheFailedBannerResetsTheStoryAndLeavesForTheMenu()
	{
		MyMission.matchMode = MyMission.story;
		PlayerPrefs.SetInt("matchScenes", tempScheduleForStory.matchScenes = 2);
		Race();
		f.Pause(false, MyMission.story);
		Host.Step(7.6f);
		Assert.Equal("_UI_GameLevel_missionFailed", f.missionComplete.spriteName);
		Assert.Equal("overStoryFailed", f.overStory.spriteName);
		Exit(1.2f, "_UI_Main");
		Assert.Equal(0, Saved("matchScenes"));
	}

	[Theory]
	[InlineData(true, 4, 6, 0)]
	[InlineData(true, 2, 5, 3)]
	[InlineData(false, 4, 5, 3)]
	public void OnlyClearingTheNewestMissionUnlocksTheNext(bool success, int current, int missions, int sceneMode)
	{
		MyMission.matchMode = MyMission.mission;
		MyMission.numberOfCurrentMission = current;
		PlayerPrefs.SetInt("numberOfMission", MyMission.numberOfMission = 5);
		PlayerPrefs.SetInt("sceneMode", MyMission.sceneMode = 3);
		Race();
		f.Pause(success, MyMission.mission);
		Host.Step(6.6f);
		Assert.Equal(success ? "_UI_GameLevel_missionComplete" : "_UI_GameLevel_missionFailed", f.missionComplete.spriteName);
		Exit(1.1f, "_UI_Mission");
		Assert.Equal(new[] { missions, sceneMode }, new[] { Saved("numberOfMission"), Saved("sceneMode") });
	}

	[Theory] // modes: 1 story, 2 mission, 3 survival
	[InlineData(1, false, "_UI_SelectCar", 250)]
	[InlineData(2, false, "_UI_Mission", 0)]
	[InlineData(2, true, "_UI_Modified", 250)]
	[InlineData(3, false, "_UI_SelectCar", 250)]
	public void EndingARaceWithoutABannerGoesBackByMode(int mode, bool severalDays, string to, int money)
	{
		MyMission.matchMode = mode;
		_Flipper.severalDaysModeInMission = severalDays;
		Race();
		data.getInt[0] = 250;
		f.Pause(mode);
		Exit(6.7f, to);
		Assert.Equal(money, Value(data, "money"));
		Assert.Equal(mode == 1 ? 250 : -1, Saved("money"));
		Assert.False(_Flipper.severalDaysModeInMission);
	}
}
