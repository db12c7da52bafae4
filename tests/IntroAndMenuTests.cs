/*
 * Tests for the title intro, the skip button and the main menu. Intro registers "_Title" with two
 * acts run by _Animotion_Act1 and a camera that _Animotion_Camera drives through three timed
 * effects. It also adds a timed label and a _StartAll whose go array holds the start panel P, its
 * Go and Skip buttons and two labels. The tests step time and check positions, effect settings,
 * destroyed objects and which clicks succeed. The menu test reloads "_UI_Main" to check that mute
 * persists.
 */
using UnityEngine;
using Xunit;

public class IntroAndMenuTests : Game
{
	_StartAll st;
	GameObject cam;
	UISlicedSprite icon;

	/// <summary>
	/// One act, switched on at the given time. The sprite starts at `by` and gets target `by`, with
	/// a 0.5 s move after a 0.2 s wait; A/S0 is expected to go from x 10 to 20.
	/// </summary>
	static _Animotion_Action.Action Act(GameObject on, float time, GameObject sprite, Vector3 by)
	{
		sprite.transform.localPosition = by;
		return new _Animotion_Action.Action { actNum = on, time = time, actionAnimotion = new[] {
			new _Animotion_Action.actionAnimotion { actionSprite = sprite, thisActTime = .5f, thiswaitTime = .2f, targePosition = by } } };
	}

	/// <summary>
	/// One camera effect starting at `at` and lasting one second; the effect number and value are
	/// passed through as given.
	/// </summary>
	static _Animotion_Camera.ActionCamera Effect(float at, int effect, float value)
	{
		return new _Animotion_Camera.ActionCamera { cameraTimer = at, cameraOverTimer = 1, cameraEffects = effect, minMax = value };
	}

	void Intro()
	{
		Host.Load("_Title", () =>
		{
			GameObject a = Go("A"), b = Go("B"), p = Go("P");
			Add<_Animotion_Act1>("Acts").action = new[] { Act(a, 1, Go("S0", a), new Vector3(10, 0, 0)), Act(b, 2, Go("S1", b), new Vector3(0, 5, 0)) };
			cam = Go("Cam");
			cam.AddComponent<BlurEffect>(); cam.AddComponent<GrayscaleEffect>().enabled = false; cam.AddComponent<ScreenOverlay>(); cam.AddComponent<Vignetting>();
			var effects = cam.AddComponent<_Animotion_Camera>();
			effects.cameraAct = cam;
			effects.actionCamera = new[] { Effect(.5f, 1, 3), Effect(.5f, 2, 0), Effect(0, 3, 1) };
			var label = Add<_Animotion_Label>("Text");
			label.uiLabel = label.gameObject.AddComponent<UILabel>();
			label.actionLabel = new[] { new _Animotion_Label.ActionLabel { actionLabelTime = .5f, actionLabel = "Hi", maintainTime = 1 } };
			st = Add<_StartAll>("Start");
			st.cameraAll = cam.AddComponent<Camera>();
			Add<UISprite>("PSprite (StartUI)", p); Add<UISprite>("PSprite (StartUI2)", p);
			// Slots 0..4 stay null. Slot 5 is Go, 6 the panel, 7 and 9 labels, and 8 Skip; these
			// are the indices the tests click and read.
			st.go = new[] { null, null, null, null, null, Button("Go", st.gameObject, "StartWakeUP", p), p,
				Add<UILabel>("Tap").gameObject, Button("Skip", st.gameObject, "StartWakeUP2"), Add<UILabel>("Hint").gameObject };
			// Go and Skip start unclickable.
			st.go[5].collider.enabled = st.go[8].collider.enabled = false;
			p.SetActiveRecursively(false);
		});
	}

	[Fact]
	public void IntroPlaysThenItsPanelOpensTheMenu()
	{
		Intro();
		var text = GameObject.Find("Text").GetComponent<UILabel>();
		var blur = cam.GetComponent<BlurEffect>();
		var overlay = cam.GetComponent<ScreenOverlay>();
		// At 1.1 s the label reads "Hi", blur runs at 3 iterations with greyscale on, and the
		// overlay is at 0.6. B is not found, since GameObject.Find skips inactive objects.
		Host.Step(1.1f);
		Assert.Equal("Hi", text.text);
		Assert.True(blur.enabled && blur.iterations == 3 && cam.GetComponent<GrayscaleEffect>().enabled);
		Assert.Equal(.6f, overlay.intensity);
		Assert.Null(GameObject.Find("B"));
		// At 2.1 s the label is blank, blur and greyscale are off, the overlay is back to 1, and
		// A's sprite has moved to 20.
		Host.Step(1);
		Assert.Equal(" ", text.text);
		Assert.False(blur.enabled || cam.GetComponent<GrayscaleEffect>().enabled);
		Assert.Equal(1, overlay.intensity);
		Assert.Equal(20, GameObject.Find("A/S0").transform.localPosition.x);
		Host.Step(2);
		Assert.Null(GameObject.Find("A"));
		Assert.Equal(10, GameObject.Find("B/S1").transform.localPosition.y);
		// At 8.1 s the panel is still hidden. It shows by 9.1 s, but Go refuses clicks until 10.1
		// s; a click then hides the StartUI sprite and the next step loads _UI_Main.
		Host.Step(4);
		Assert.Equal(5, blur.iterations);
		Assert.Equal(15, cam.GetComponent<Vignetting>().intensity);
		Assert.Null(GameObject.Find("P"));
		Host.Step(1);
		Assert.False(UICamera.Click(st.go[5]));
		Assert.NotNull(GameObject.Find("P"));
		Host.Step(1);
		Assert.True(UICamera.Click(st.go[5]));
		Assert.False(GameObject.Find("PSprite (StartUI)").GetComponent<UISprite>().enabled);
		Host.Step(0);
		Assert.Equal("_UI_Main", Application.loadedLevelName);
	}

	[Fact]
	public void SkipShowsThePanelAtOnce()
	{
		Intro();
		// Skip is off at first and clickable by 1.6 s. Clicking it turns off Skip and the hint,
		// and Go works at once.
		Assert.False(UICamera.Click(st.go[8]));
		Host.Step(1.6f);
		Assert.True(UICamera.Click(st.go[8]));
		Assert.False(st.go[8].collider.enabled || st.go[9].GetComponent<UILabel>().enabled);
		Assert.True(UICamera.Click(st.go[5]));
		Host.Step(0);
		Assert.Equal("_UI_Main", Application.loadedLevelName);
	}

	static float X(string n) { return GameObject.Find(n).transform.localPosition.x; }

	static void Click(string name) { Assert.True(UICamera.Click(GameObject.Find(name))); }

	[Fact]
	public void MenuTweensAndMutesForLaterRuns()
	{
		Host.Register("_UI_Main", () =>
		{
			var menu = Add<_StartAllMainMenu>("Menu");
			menu.waitTime = 1; menu.goTime = .5f; menu.posMisstion = new Vector3(100, 0, 0);
			menu.go = new[] { Go("L0"), Go("L1"), Go("L2"), Go("L3"), Button("Block") };
			var settings = Button("Settings").AddComponent<_SettingsManager>();
			settings.settingsUI = Go("UI");
			settings.about = Go("About UI");
			settings.buttons = new[] { Button("About", settings.settingsUI), Button("Volume", settings.settingsUI) };
			icon = Add<UISlicedSprite>("Icon", settings.buttons[1]);
			settings.settingsUI.SetActiveRecursively(false);
			settings.about.SetActiveRecursively(false);
			Add<GetAndSetTime>("Time").music1 = Go("Music1");
		});
		Host.Load("_UI_Main");
		// At 1.6 s only L0 has reached x 100. By 5.1 s all four lines have, and Block's collider
		// is off.
		Host.Step(1.6f);
		Assert.Equal(new[] { 100f, 0 }, new[] { X("L0"), X("L1") });
		Host.Step(3.5f);
		Assert.Equal(new[] { 100f, 100, 100, 100 }, new[] { X("L0"), X("L1"), X("L2"), X("L3") });
		Assert.False(GameObject.Find("Block").collider.enabled);

		Click("Settings");
		// Volume mutes to 0, sets an icon ending "04" and closes the settings UI.
		Click("UI/Volume");
		Assert.Equal(0, AudioListener.volume);
		Assert.EndsWith("04", icon.spriteName);
		Assert.Null(GameObject.Find("UI"));
		var music = GameObject.Find("Music");
		// Resetting to 1 before the reload shows that the mute comes back on load; the reload also
		// removes Music1 and keeps the same Music object.
		AudioListener.volume = 1;
		Host.Load("_UI_Main");
		Assert.Equal(0, AudioListener.volume);
		Host.Step(0);
		Assert.Null(GameObject.Find("Music1"));
		Assert.Same(music, GameObject.Find("Music"));

		Click("Settings");
		Click("UI/Volume");
		// A second Volume click unmutes, saves volume 1 and sets an icon ending "02"; About then
		// replaces the settings UI.
		Assert.Equal(1, PlayerPrefs.GetFloat("volume"));
		Assert.EndsWith("02", icon.spriteName);
		Click("Settings");
		Click("UI/About");
		Assert.Null(GameObject.Find("UI"));
		Assert.NotNull(GameObject.Find("About UI"));
	}
}
