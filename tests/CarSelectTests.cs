using System.Linq;
using UnityEngine;
using Xunit;

public class CarSelectTests : Game
{
	[Fact]
	public void TheJeepsButtonPutsTheJeepInPlaceAndFillsItsBars()
	{
		GameObject jeep = null;
		Host.Register("_UI_SelectCar", () =>
		{
			var vehicles = Enumerable.Range(0, 6).Select(i => { var car = Go("Vehicle" + i); Go("_GamIn_Panel", car); return Host.Prefab(car); }).ToArray();
			for (int n = 1; n <= 5; n++)
			{
				var picture = Add<ChangeCar>("Panelm" + n);
				picture.carBody = Add<UISprite>("Body", picture.gameObject);
				picture.carA = Add<UISprite>("A", picture.gameObject);
				picture.carB = Add<UISprite>("B", picture.gameObject);
				picture.carWheel = new[] { Add<UISlicedSprite>("W0", picture.gameObject), Add<UISlicedSprite>("W1", picture.gameObject) };
				picture.carbd = new[] { "body" + n, "", "" };
				picture.Wheel = new[] { "w0", "w1", "w2", "w3" };
			}
			GameObject slider = Go("Slider");
			for (int k = 0; k < 5; k++) Add<UIFilledSprite>("bar" + k, slider);
			_Data data = Data("_UI_SelectCar");
			data.getInt[20] = 1;
			data.gameObject.AddComponent<_carSelection>();
			data.gameObject.AddComponent<chooseCar_Running>().vehicles = vehicles;
			jeep = Button("Jeep", data.gameObject, "chooseJeep");
		});
		MyMission.matchMode = MyMission.story;
		Application.LoadLevel("_UI_SelectCar");
		Host.Step(1);
		Assert.NotNull(GameObject.Find("Vehicle1(Clone)"));

		Assert.True(UICamera.Click(jeep));
		Host.Step(0.1f);

		Assert.Equal(2, Value(GameObject.Find("Data").GetComponent<_Data>(), "Vehicle"));
		Assert.Null(GameObject.Find("Vehicle1(Clone)"));
		Assert.NotNull(GameObject.Find("Vehicle2(Clone)"));
		Assert.Equal("body2", GameObject.Find("Panelm2/Body").GetComponent<UISprite>().spriteName);
		Assert.Equal(new[] { 0.3f, 0.27f, 0.42f, 0.24f, 0.46f }, GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>().Select(b => b.fillAmount));
	}
}
