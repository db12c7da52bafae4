/*
 * Tests for the vehicle-select screen. A scene is registered or loaded through Host and filled
 * with a Data object and the selection components. Buttons are clicked through UICamera, and
 * Host.Step advances time. The assertions then read back saved values, spawned vehicle clones,
 * sprite names and bar fills. Pictures and Bars build and read the five vehicle pictures and
 * slider bars, and Rows holds the expected fills per vehicle; GarageTests reuses all three through
 * a static using.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarSelectTests : Game
{
	/// <summary>
	/// Expected fill amounts of the five bars, one row per vehicle 1..5; row n-1 is compared with
	/// Bars() once vehicle n is shown.
	/// </summary>
	internal static readonly float[][] Rows = {
		new[] { 0.26f, 0.225f, 0.52f, 0.2f, 0.38f }, new[] { 0.3f, 0.27f, 0.42f, 0.24f, 0.46f }, new[] { 0.6f, 0.315f, 0.57f, 0.32f, 0.25f },
		new[] { 0.64f, 0.63f, 0.54f, 0.3f, 0.21f }, new[] { 0.1f, 0.375f, 0.32f, 0.62f, 0.6f } };

	// The car pictures Panelm1..5 and the five bars.
	internal static void Pictures()
	{
		for (int n = 1; n <= 5; n++)
		{
			// Each picture gets body, A and B sprites and two wheel sprites; the body sprite name
			// is "body"+n, and the wheel names w0..w3 are what the wheel assertions read.
			var p = Add<ChangeCar>("Panelm" + n);
			p.carBody = Add<UISprite>("Body", p.gameObject);
			p.carA = Add<UISprite>("A", p.gameObject);
			p.carB = Add<UISprite>("B", p.gameObject);
			p.carWheel = new[] { Add<UISlicedSprite>("W0", p.gameObject), Add<UISlicedSprite>("W1", p.gameObject) };
			p.carbd = new[] { "body" + n, "", "" };
			p.Wheel = new[] { "w0", "w1", "w2", "w3" };
		}
		// The bars are children of Slider, so Bars() can collect them in child order, bar0..bar4.
		GameObject slider = Go("Slider");
		for (int k = 0; k < 5; k++) Add<UIFilledSprite>("bar" + k, slider);
	}

	internal static float[] Bars() => GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>().Select(b => b.fillAmount).ToArray();

	internal static string Sprite(string path) => GameObject.Find(path).GetComponent<UISprite>().spriteName;

	[Theory]
	[InlineData("chooseCar", 1)]
	[InlineData("chooseJeep", 2)]
	[InlineData("chooseTruck", 3)]
	[InlineData("chooseBulldozer", 4)]
	[InlineData("chooseMoto", 5)]
	public void EachVehicleButtonPutsItsVehicleInPlaceAndFillsItsBars(string choose, int n)
	{
		// Saves wheel levels 1..3 for vehicles 1..3. Vehicle n's W1 sprite is therefore expected
		// to be "w"+n for n up to 3, and "w0" for vehicles 4 and 5, which have no saved level.
		for (int v = 1; v <= 3; v++) PlayerPrefs.SetInt("wheelsVehicle" + v, v);
		// Runs when the level loads. It creates six prefabs Vehicle0..5, each with a _GamIn_Panel
		// child, then the pictures and the Data object with both selection components.
		Host.Register("_UI_SelectCar", () =>
		{
			var vehicles = Enumerable.Range(0, 6).Select(i => { var car = Go("Vehicle" + i); Go("_GamIn_Panel", car); return Host.Prefab(car); }).ToArray();
			Pictures();
			_Data data = Data("_UI_SelectCar");
			data.gameObject.AddComponent<_carSelection>();
			data.gameObject.AddComponent<chooseCar_Running>().vehicles = vehicles;
		});
		MyMission.matchMode = MyMission.story;
		Application.LoadLevel("_UI_SelectCar");
		Host.Step(1);
		// No vehicle saved: vehicle 0 comes, drawn and measured as vehicle 1.
		Assert.NotNull(GameObject.Find("Vehicle0(Clone)"));
		Assert.Equal("w1", Sprite("Panelm1/W0"));
		Assert.Equal(Rows[0], Bars());

		GameObject data = GameObject.Find("Data");
		Assert.True(UICamera.Click(Button("Choose", data, choose)));
		Host.Step(0.1f);

		// The clicked button's number is expected under the Data key "Vehicle"; for example,
		// chooseTruck gives 3.
		Assert.Equal(n, Value(data.GetComponent<_Data>(), "Vehicle"));
		// Choosing replaces the clone: vehicle 0's instance is gone and the chosen vehicle's clone
		// is found instead.
		Assert.Null(GameObject.Find("Vehicle0(Clone)"));
		Assert.NotNull(GameObject.Find("Vehicle" + n + "(Clone)"));
		Assert.Equal("body" + n, Sprite("Panelm" + n + "/Body"));
		// For chooseBulldozer n is 4, so W1 is expected to read "w0".
		Assert.Equal("w" + (n <= 3 ? n : 0), Sprite("Panelm" + n + "/W1"));
		Assert.Equal(Rows[n - 1], Bars());
	}

	[Theory]
	[InlineData("refit", "_UI_Modified")]
	[InlineData("store", "_UI_Shop")]
	[InlineData("back", "_UI_Main")]
	[InlineData("backToSelectCar", "_UI_SelectCar")]
	[InlineData("play", "_Game_Valley")]
	public void LeavingSavesByModeAndLoadsItsLevel(string leave, string level)
	{
		// A tagged music object kept across loads; the last assertion expects it destroyed only
		// after "back".
		GameObject music = Go("Music");
		music.tag = "renren";
		Object.DontDestroyOnLoad(music);
		MyMission.numberOfCurrentMission = 3;
		// Each mode reloads the screen, sets coins to 10 + mode and leaves through the same
		// button, which must load the same level in all three modes.
		foreach (int mode in new[] { MyMission.story, MyMission.mission, MyMission.survival })
		{
			MyMission.matchMode = mode;
			Host.Load("_UI_SelectCar", () => Data("_UI_SelectCar").gameObject.AddComponent<_carSelection>());
			Host.Step(0);
			GameObject data = GameObject.Find("Data");
			data.GetComponent<_Data>().getInt[0] = 10 + mode;
			Assert.True(UICamera.Click(Button("Leave", data, leave)));
			Host.Step(0);
			Assert.Equal(level, Application.loadedLevelName);
		}
		// Story's coins must end in "money" and mission's in "Mission3money", the number coming
		// from numberOfCurrentMission. Survival ran last yet overwrote neither key.
		Assert.Equal(10 + MyMission.story, PlayerPrefs.GetInt("money"));
		Assert.Equal(10 + MyMission.mission, PlayerPrefs.GetInt("Mission3money"));
		Assert.Equal(leave != "back", music != null);
	}

	[Fact]
	public void ChoosePropertySlidesThePanelOutAndBack()
	{
		var selection = Data("_UI_SelectCar").gameObject.AddComponent<_carSelection>();
		// The panel is handed to the component and starts at its outer x.
		Transform panel = (selection.property = Go("Property")).transform;
		panel.localPosition = new Vector3(956.8f, -285, 0);
		GameObject button = Button("Properties", selection.gameObject, "chooseProperty");
		// The first click is expected to bring the panel to x 528.6274 within half a second, and
		// the second to take it back to 956.8, both to two decimals.
		foreach (float x in new[] { 528.6274f, 956.8f })
		{
			Assert.True(UICamera.Click(button));
			Host.Step(0.5f);
			Assert.Equal(x, panel.localPosition.x, 2);
		}
	}

	[Fact]
	public void TheCardTurnsToTheStageForTenSeconds()
	{
		// The card is expected to turn to match this object's 90° turn about y.
		Go("GameObject").transform.rotation = Quaternion.Euler(0, 90, 0);
		var card = Add<_RotateInChooseCard>("Card");
		// At 9.9 s the card has reached that rotation and still exists; by 10.1 s it has been
		// destroyed.
		Host.Step(9.9f);
		Assert.Equal(Quaternion.Euler(0, 90, 0).y, card.transform.rotation.y, 3);
		Assert.True(card != null);
		Host.Step(0.2f);
		// Unity's overloaded == makes a destroyed component compare equal to null.
		Assert.True(card == null);
	}
}
