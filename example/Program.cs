// Does Unity's part for the car-select screen: lays out the level, loads it in story mode, lets frames
// pass, clicks the jeep's button and prints what the game's scripts made of it.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates an object of the given name under parent, or at the root when parent is null, and
	/// returns the T it adds so fields can be set on it at once.
	/// </summary>
	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		return go.AddComponent<T>();
	}

	static void Main()
	{
		GameObject jeepButton = null;
		// The layout is registered under the same scene name that LoadLevel is given below.
		Host.Register("_UI_SelectCar", () =>
		{
			// Six vehicle templates, each with a _GamIn_Panel child, go to chooseCar_Running
			// below; Spawned later looks for their (Clone) copies.
			var vehicles = Enumerable.Range(0, 6).Select(i =>
			{
				var car = new GameObject("Vehicle" + i);
				new GameObject("_GamIn_Panel").transform.parent = car.transform;
				return Host.Prefab(car);
			}).ToArray();
			// Car pictures Panelm1 to Panelm5, so a vehicle n's picture can be found as "Panelm" +
			// n, with sprite names built as bodyN and wheelN_k.
			for (int n = 1; n <= 5; n++)
			{
				var picture = Add<ChangeCar>("Panelm" + n);
				picture.carBody = Add<UISprite>("Body", picture.transform);
				picture.carA = Add<UISprite>("A", picture.transform);
				picture.carB = Add<UISprite>("B", picture.transform);
				picture.carWheel = new[] { Add<UISlicedSprite>("Wheel0", picture.transform), Add<UISlicedSprite>("Wheel1", picture.transform) };
				picture.carbd = new[] { "body" + n, "body" + n + "_frog", "body" + n + "_skeleton" };
				picture.Wheel = new[] { "wheel" + n + "_0", "wheel" + n + "_1", "wheel" + n + "_2", "wheel" + n + "_3" };
			}
			var slider = new GameObject("Slider");
			// calculategraphics fills the Slider children by index with the five figures of
			// calculateOfProperty, so this order is the order of those figures.
			foreach (string bar in new[] { "damage", "durability", "weight", "consumption", "fuel" }) Add<UIFilledSprite>(bar, slider.transform);
			var data = Add<_Data>("Data");
			data.scenes = "_UI_SelectCar";
			// One slot per entry of _PlayerPrefs.keyArr, because _Data.Awake indexes getInt by
			// keyArr; slot 0 is money and slot 20 the vehicle, and in story mode saved values
			// replace these defaults.
			data.getInt = new int[22];
			data.getInt[0] = 1000;
			data.getInt[20] = 1;
			data.gameObject.AddComponent<_carSelection>();
			data.gameObject.AddComponent<chooseCar_Running>().vehicles = vehicles;
			var button = Add<UIButtonMessage>("_Select_Button_Jeep");
			button.gameObject.AddComponent<BoxCollider>();
			// A click sends chooseJeep to the Data object, where the selection components sit.
			button.target = data.gameObject;
			button.functionName = "chooseJeep";
			jeepButton = button.gameObject;
		});

		// Has to come before LoadLevel: _Data.Awake loads saved ints only when the match mode is
		// story.
		MyMission.matchMode = MyMission.story;
		Application.LoadLevel("_UI_SelectCar");
		Host.Step(1);
		UICamera.Click(jeepButton);
		Host.Step(0.1f);

		var values = GameObject.Find("Data").GetComponent<_Data>();
		// Looks up the "Vehicle" key, which is slot 20 of the array.
		Console.WriteLine("saved vehicle: " + _PlayerPrefs.getValueFromKey(values.getIntName, values.getInt, "Vehicle"));
		Console.WriteLine("vehicle spawned: " + Spawned());
		Console.WriteLine("jeep picture: " + GameObject.Find("Panelm2/Body").GetComponent<UISprite>().spriteName);
		foreach (UIFilledSprite bar in GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>())
			Console.WriteLine("bar " + bar.name + ": " + bar.fillAmount);
	}

	static string Spawned()
	{
		// Unity names instantiated copies with a (Clone) suffix; the result is empty when no
		// vehicle was spawned.
		return string.Join(", ", Enumerable.Range(0, 6).Select(i => GameObject.Find("Vehicle" + i + "(Clone)")).Where(g => g != null).Select(g => g.name));
	}
}
