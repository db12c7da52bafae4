/*
 * Tests for moving between levels. Loader builds a _Load_Scenes with four scene names and one
 * button per name, whose target level is "to" plus that name. The tests click, step Host and check
 * the loaded level, the match mode and the saved values. Others cover the loading screen's
 * progress, Data's saving by match mode, three single-method loaders and the tuning screen's GUI
 * fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelFlowTests : Game
{
	static _Load_Scenes Loader(string current, params string[] buttons)
	{
		var loader = Add<_Load_Scenes>("Loader");
		loader.currentscenes = current;
		loader.scenes = new[] { "s0", "s1", "s2", "s3" };
		// Each button's target is "to"+name, so a click can be traced through scenesLevel.
		loader.scene = buttons.Select(b => new _Load_Scenes.Scene { button = Button(b), levelName = "to" + b }).ToArray();
		return loader;
	}

	static void Click(string name) { Assert.True(UICamera.Click(GameObject.Find(name))); }

	[Fact]
	public void ModesSetAndShopReturnsToItsMenu()
	{
		Host.Register("_UI_Main", () => Loader("_UI_Main", "STORY", "MISSION", "_Survival", "STORE").data = Data("_UI_Main"));
		Host.Register("_UI_Shop", () =>
		{
			var shop = Add<_Shop_Soso>("Shop");
			shop.money = new int[3];
			var label = Add<UILabel>("a");
			shop.moneyLabel = new[] { label, label, label };
			shop.itemAllname = Enumerable.Range(0, 8).Select(i => "i" + i).ToArray();
			shop.itemAllInt = new int[8];
			Loader("_UI_Shop", "_Shop_Button_Back").shop = shop;
		});
		Host.Load("_UI_Main");
		Host.Step(0);
		// Each mode button sets matchMode and stores its target in scenesLevel without a step;
		// STORE loads _UI_Shop only after a step.
		foreach (var (button, mode) in new[] { ("STORY", MyMission.story), ("MISSION", MyMission.mission), ("_Survival", MyMission.survival) })
		{
			Click(button);
			Assert.Equal(mode, MyMission.matchMode);
			Assert.Equal("to" + button, _Load_Scenes.scenesLevel);
		}
		Click("STORE");
		Host.Step(0);
		Assert.Equal("_UI_Shop", Application.loadedLevelName);
		// Item slot 2 set to 5 must be saved under its name "i2" when Back returns to the menu.
		GameObject.Find("Shop").GetComponent<_Shop_Soso>().itemAllInt[2] = 5;
		Click("_Shop_Button_Back");
		Host.Step(0);
		Assert.Equal(5, PlayerPrefs.GetInt("i2"));
		Assert.Equal("_UI_Main", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "s2")]
	[InlineData(2, "s1")]
	public void PlayLoadsStageOrMissionSceneViaLoading(int mode, string level)
	{
		MyMission.matchMode = mode;
		// With matchScenes 2 and currentSceneMode 1, mode 1 is expected to reach s2 and mode 2 to
		// reach s1, both through the Loading level.
		tempScheduleForStory.matchScenes = 2;
		MyMission.currentSceneMode = 1;
		Host.Register("Loading", () =>
		{
			var ui = Add<_Loading_UI>("L");
			ui.Loading = ui.gameObject.AddComponent<UISlider>();
			ui.text = ui.gameObject.AddComponent<UILabel>();
		});
		Host.Load("_UI_SelectCar", () => { Button("_Select_Button_Back"); Loader("_UI_SelectCar", "Play"); });
		Host.Step(0);
		// The Back button is expected to survive only in mode 1.
		Assert.Equal(mode == 1, GameObject.Find("_Select_Button_Back") != null);
		Click("Play");
		// Even with timeScale 0, the bar is expected at 0.45 after 0.2 s and full after 1 s, with
		// the level loaded 0.2 s later.
		Time.timeScale = 0;
		Host.Step(.2f);
		var ui = GameObject.Find("L").GetComponent<_Loading_UI>();
		Assert.NotEqual("", ui.text.text);
		Assert.Equal(.45, ui.Loading.sliderValue, 3);
		Host.Step(.8f);
		Assert.Equal(1, ui.Loading.sliderValue);
		Host.Step(.2f);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void DataSavesDefaultsAndMainToSavesByMode()
	{
		// The first load saves the default 100 as "money". Reloading with 7 still reads 100, so
		// the saved value wins over the default.
		int money = 100;
		Host.Register("m", () => Data("m", money).gameObject.AddComponent<_Main_To>());
		MyMission.matchMode = MyMission.story;
		Host.Load("m");
		Assert.Equal(100, PlayerPrefs.GetInt("money"));
		money = 7;
		Host.Load("m");
		var data = GameObject.Find("Data").GetComponent<_Data>();
		Assert.Equal(100, data.getInt[0]);
		data.getInt[0] = 50;
		MyMission.matchMode = MyMission.survival;
		// Survival writes no coins, mission writes "Mission0money" and story writes "money";
		// goToSelectCar then loads _UI_SelectCar on the next step.
		data.SendMessage("goToSelectCar");
		MyMission.matchMode = MyMission.mission;
		data.SendMessage("goToSelectCar");
		Assert.Equal(100, PlayerPrefs.GetInt("money"));
		Assert.Equal(50, PlayerPrefs.GetInt("Mission0money"));
		MyMission.matchMode = MyMission.story;
		data.SendMessage("goToSelectCar");
		Assert.Equal(50, PlayerPrefs.GetInt("money"));
		Host.Step(0);
		Assert.Equal("_UI_SelectCar", Application.loadedLevelName);
	}

	[Fact]
	public void OneLineLoadersLoadTheirLevels()
	{
		var go = Go("L");
		// Kept across loads so each of its three components can be messaged in turn.
		Object.DontDestroyOnLoad(go);
		go.AddComponent<fromMainToxuanche>(); go.AddComponent<back>(); go.AddComponent<GotoNextScene>();
		foreach (var (method, level) in new[] { ("xuanche", "chooseCar"), ("backed", "UI_EditCar_3"), ("Goto", "Test") })
		{
			go.SendMessage(method);
			Host.Step(0);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void TuningSavesFloatsAndStartsChina()
	{
		Host.Load("tune", () => Add<forceSettings>("Tune"));
		// The five fields are typed as 1.5..5.5 and Start is pressed. Each value is expected saved
		// as a float under its key, and "china" loads.
		for (int i = 0; i < 5; i++) GUI.typed[i] = "" + (i + 1.5f);
		GUI.pressed = "Start";
		Host.Step(.04f);
		Assert.Equal(new[] { 1.5f, 2.5f, 3.5f, 4.5f, 5.5f }, new[] { "topspeedset", "mass", "massofmummy", "violentSpeedMultiplicator", "violentBloodSpeedMultiplicator" }.Select(k => PlayerPrefs.GetFloat(k)));
		Assert.Equal("china", Application.loadedLevelName);
	}
}
