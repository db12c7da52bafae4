/*
 * Tests of the mission screens and a mission's race. Each page's buttons show locked, open or
 * ticked from the unlocked count. A click on a mission loads its scene through Loading with the
 * mission's own saved values. The mission's text covers the race until a click is allowed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Game
{
	static bool On(GameObject b, string sprite) { return GameObject.Find(b.name + "/" + sprite).GetComponent<UISlicedSprite>().enabled; }

	/// <summary>L: locked, O: open, T: open and ticked, ?: anything else.</summary>
	static char State(GameObject b)
	{
		// A click is taken only by an active button with an enabled collider, so it tells whether
		// the button is open; an open button also receives the OnClick.
		bool open = UICamera.Click(b);
		// The lock must show exactly when the button is closed, and a tick on a closed button
		// counts as anything else.
		return On(b, "Lock") == open ? '?' : !open ? (On(b, "Ture") ? '?' : 'L') : On(b, "Ture") ? 'T' : 'O';
	}

	[Fact]
	public void TheUnlockedCountShowsLocksAndTicksOnEachPage()
	{
		// Thirteen missions are unlocked and buttons are named page*10 + i, so M1 to M12 read
		// ticked, M13 is the newest and open, and M14 on are locked.
		MyMission.numberOfMission = 13;
		_mission_Select[] pages = null;
		Host.Load("_UI_Mission", () =>
		{
			var count = Add<_numberOfMission>("Count");
			pages = Enumerable.Range(0, 3).Select(p =>
			{
				var page = Add<_mission_Select>("Page" + p);
				page.nowmission = p;
				page.data = count;
				page.items = Enumerable.Range(1, 10).Select(i =>
				{
					GameObject b = Button("M" + (p * 10 + i), page.gameObject);
					// Every button starts as locked, with its collider off, its lock shown and its
					// tick hidden, so the pages must change all three.
					b.collider.enabled = false;
					Add<UISlicedSprite>("Lock", b);
					Add<UISlicedSprite>("Ture", b).enabled = false;
					return b;
				}).ToArray();
				return page;
			}).ToArray();
		});
		Host.Step(0);
		Assert.Equal(new[] { "TTTTTTTTTT", "TTOLLLLLLL", "LLLLLLLLLL" }, pages.Select(p => string.Concat(p.items.Select(State))));
	}

	[Theory]
	[InlineData(0, "1", 0, "_Game_Valley", false)]
	[InlineData(2, "8", 27, "_Game_Universe", true)]
	public void AMissionsClickPlaysItsSceneWithItsOwnData(int page, string label, int index, string level, bool saved)
	{
		MyMission.matchMode = MyMission.mission;
		_CanPressForMission.currentMissionNum = page;
		PlayerPrefs.SetInt("diamond", 99);
		PlayerPrefs.SetInt("Vehicle", 2);
		// The mission's own values are money 0, diamond 7 and Vehicle 3, saved under the mission's
		// keys only in the second row; the story's diamond 99 and Vehicle 2 above must stay as
		// they are.
		var own = new int[22];
		own[1] = 7; own[20] = 3;
		if (saved) _PlayerPrefs.DataSetIntForMission(_PlayerPrefs.keyArr, own, index);
		_Data data = null;
		GameObject button = null;
		Host.Load("_UI_Mission", () =>
		{
			data = Data("_UI_Mission", 1000, 5);
			data.name = "Counet";
			var grid = data.gameObject.AddComponent<_Load_Scenes>();
			grid.currentscenes = "_UI_Mission";
			grid.data = data;
			grid.scenes = new[] { "_Game_Valley", "_Game_China", "_Game_Desert", "_Game_Universe" };
			// Eleven entries, only the last holding the mission button. Its Label is the mission's
			// number on the page, so page 2 with "8" gives index 27, and page 0 with "1" gives 0.
			grid.scene = Enumerable.Range(0, 11).Select(i => new _Load_Scenes.Scene()).ToArray();
			grid.scene[10].button = button = Button("Mission");
			Add<UILabel>("Label", button).text = label;
		});
		Host.Step(0);
		Assert.True(UICamera.Click(button));
		Host.Step(0);

		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(level, _Load_Scenes.scenesLevel);
		Assert.Equal(index, MyMission.numberOfCurrentMission);
		// With saved values the Data takes them; without them it keeps its own and the vehicle
		// becomes 1. Either way the same three values come back from the mission's keys.
		int[] expected = saved ? new[] { 0, 7, 3 } : new[] { 1000, 5, 1 }, back = new int[22];
		Assert.Equal(expected, new[] { data.getInt[0], data.getInt[1], data.getInt[20] });
		_PlayerPrefs.DataGetIntForMission(back, index);
		Assert.Equal(expected, new[] { back[0], back[1], back[20] });
		Assert.Equal(new[] { 0, 99, 2 }, new[] { "money", "diamond", "Vehicle" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Fact]
	public void TheMissionsTextShowsInTheRaceUntilAClickAfterThreeSeconds()
	{
		MyMission.matchMode = MyMission.mission;
		MyMission.numberOfCurrentMission = 3;
		Host.Load("_Game_Valley", () =>
		{
			Data("_Game_Valley").gameObject.AddComponent<chooseCar_Running>().vehicles = new[] { Host.Prefab(Go("Vehicle0")) };
			var car = Add<ChangeCar>("Panelm1");
			var w = car.gameObject.AddComponent<UISlicedSprite>();
			car.carBody = car.carA = car.carB = w;
			car.carWheel = new[] { w, w };
			car.carbd = new string[4];
			car.Wheel = new string[5];
			Add<Camera>("Camera2");
			Add<Camera>("Camera3").gameObject.AddComponent<AudioListener>();
			Go("_GamIn_Panel");
			Add<UISlicedSprite>("_RButton_Background");
			Add<UILabel>("_Label_Day");
		});
		Host.Step(0.5f);
		Assert.Equal("Roll the ball into the hole", GameObject.Find("_GamIn_Panel/MissionLabel").GetComponent<UILabel>().text);
		GameObject cover = GameObject.Find("_GamIn_Panel/MissionBackGround");
		// After 3.3 s in all the cover still takes no click; by 3.5 s it does, and that click
		// removes both the label and the cover.
		Host.Step(2.8f);
		Assert.False(UICamera.Click(cover));
		Host.Step(0.2f);
		Assert.True(UICamera.Click(cover));
		Host.Step(0);
		Assert.Null(GameObject.Find("MissionLabel"));
		Assert.Null(GameObject.Find("MissionBackGround"));
	}
}
