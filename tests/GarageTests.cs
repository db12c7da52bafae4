/*
 * Tests for the garage screen "_UI_Modified". Save puts coins, diamonds, the vehicle number and
 * one part's level into a fresh Data object. Garage builds a part button with _ChooesCar and
 * componentDisplay, plus a hidden popup of three level buttons and two payment buttons. Tank
 * builds the propeller and fuel-tank panel driven by _FuelAndPropellerManager. Both builders load
 * the level, step, click the part button and step again, so each test starts with the popup or
 * panel open. The fields data and m hold what the last builder made.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static CarSelectTests;

public class GarageTests : Game
{
	_Data data;
	_FuelAndPropellerManager m;

	/// <summary>
	/// Lv names the popup's level buttons and Pay its coin and diamond buttons. Labels lists the
	/// five price labels in the order Prices(Labels) returns them, and Tanks names the panel's two
	/// payment buttons.
	/// </summary>
	static readonly string[] Lv = { "Lv1", "Lv2", "Lv3" }, Pay = { "_UI_Modified_Mask_Money", "_UI_Modified_Mask_Diamond" },
		Labels = { "Lv1/_LabelMoney", "Lv2/_LabelMoney", "Lv3/_LabelMoney", "Lv2/_LabelDiamond", "Lv3/_LabelDiamond" }, Tanks = { "Tank/Coins", "Tank/Diamonds" };
	/// <summary>
	/// Twelve names, one per price slot, so a sprite-name assertion shows which slot the code under
	/// test picked.
	/// </summary>
	static string[] Names(string s) => Enumerable.Range(0, 12).Select(i => s + i).ToArray();
	static GameObject Find(string path) => GameObject.Find(path);
	static string Text(string path) => Find(path).GetComponent<UILabel>().text;
	static string[] Prices(params string[] labels) => labels.Select(Text).ToArray();
	static void Click(GameObject go) => Assert.True(UICamera.Click(go));
	static void Click(string path) => Click(Find(path));
	/// <summary>
	/// Starts a button with its collider off, so a test can tell whether the code under test
	/// switches it on.
	/// </summary>
	static GameObject Off(GameObject b) { b.collider.enabled = false; return b; }
	static bool On(string path) => Find(path).collider.enabled;
	/// <summary>
	/// Coins, diamonds and the part's level, read from the Data values by key.
	/// </summary>
	int[] Money(string part) => new[] { "money", "diamond", part }.Select(k => Value(data, k)).ToArray();

	void Save(string part, int vehicle, int level, int money, int diamonds)
	{
		// Coins and diamonds fill the first two Data values, and the vehicle goes in slot 20. The
		// level is saved under part+"Vehicle"+vehicle, for example "engineVehicle2".
		data = Data("_UI_Modified", money, diamonds);
		data.getInt[20] = vehicle;
		_PlayerPrefs.setCurrentValues(_PlayerPrefs.keyArr, data.getInt, part + "Vehicle" + vehicle, level);
	}

	// The garage's popup opened by the part's button; level prices 100, 200.. coins or 0, 10.. diamonds.
	GameObject Garage(string part, int vehicle, int level, int money, int diamonds)
	{
		Host.Load("_UI_Modified", () =>
		{
			Save(part, vehicle, level, money, diamonds);
			data.getTarge = new[] { Add<UILabel>("C"), Add<UILabel>("D") };
			Pictures();
			GameObject popup = Go("_Pop_UP", Go("GameObject")), panel = Go("Panel", Go("Anchor", popup));
			// Substring(18) keeps what follows "_UI_Modified_Mask_", so the buttons send
			// chooesOverMoney and chooesOverDiamond; each starts off and holds a Sprite child.
			foreach (string pay in Pay) Add<UISprite>("Sprite", Off(Button(pay, null, "chooesOver" + pay.Substring(18), panel)));
			// l[2] is the digit in "Lv1".."Lv3", so the buttons send ChooesSelect1..3.
			var levels = Lv.Select(l => Button(l, null, "ChooesSelect" + l[2], panel)).ToArray();
			foreach (GameObject lv in levels)
			{
				Add<UISprite>("Background", lv);
				Add<UISlicedSprite>("ChooesBack", lv);
				Add<UILabel>("_LabelMoney", lv);
				Add<UILabel>("_LabelDiamond", lv);
			}
			// The popup stays hidden until the part button's chooesCar opens it.
			popup.SetActiveRecursively(false);
			GameObject button = Button("_UI_Modified_" + part, null, "chooesCar");
			var p = Add<UISlicedSprite>("Background", button);
			// The theory below expects the code under test to set white when a level is owned and
			// black at level 0, whatever this starting color.
			p.color = part == "wheels" ? Color.white : Color.black;
			Add<UILabel>("SprLabel", button);
			var c = button.AddComponent<_ChooesCar>();
			c.Mask = popup;
			c.Data = data;
			c.maskLv = levels;
			c.thisSpr = p;
			c.SprNameLv = Names("s");
			c.maskLvSprName = Names("m");
			// Coin prices run 100..1200 and diamond prices 0..110 across twelve slots.
			c.itmesMoney = Enumerable.Range(1, 12).Select(i => 100 * i).ToArray();
			c.itmesDiamond = Enumerable.Range(0, 12).Select(i => 10 * i).ToArray();
			c.displayMoney = new[] { Add<UILabel>("Price0"), Add<UILabel>("Price1") };
			c.componentName = part;
			var d = button.AddComponent<componentDisplay>();
			d.data = data;
			d.thisSpr = p;
			d.currentComponent = part;
			d.SprNameLv = Names("s");
		});
		Host.Step(0);
		Click("_UI_Modified_" + part);
		Host.Step(0);
		return Find("_UI_Modified_" + part);
	}

	[Fact]
	public void APartsLevelIsShownAndAnAffordableLevelIsBought()
	{
		Garage("engine", 2, 1, 1000, 5);
		Assert.Equal("s0", Sprite("_UI_Modified_engine/Background"));
		Assert.Equal("LV1", Text("_UI_Modified_engine/SprLabel"));
		// Vehicle 2's engine reads slots 3..5. Levels 1..3 cost 400, 500 and 600 coins, and levels
		// 2 and 3 cost 40 and 50 diamonds.
		Assert.Equal(new[] { "400", "500", "600", "40", "50" }, Prices(Labels));
		// Level 1 is owned, so only levels 2 and 3 stay clickable, and the ChooesBack highlight
		// sits on level 2.
		Assert.Equal(new[] { false, true, true }, Lv.Select(On));
		Assert.Equal(new[] { false, true, false }, Lv.Select(l => Find(l + "/ChooesBack").GetComponent<UISprite>().enabled));

		// Choosing level 3 copies its prices, 600 and 50, to Price0 and Price1. With only 5
		// diamonds the diamond button stays off, and paying 600 of 1000 coins leaves 400 with
		// level 3 saved.
		Click("Lv3");
		Assert.Equal(new[] { "600", "50" }, Prices("Price0", "Price1"));
		Assert.False(On("_UI_Modified_Mask_Diamond"));
		Click("_UI_Modified_Mask_Money");
		Host.Step(0);

		// Paying is expected to destroy the popup and refresh the part button and vehicle 2's
		// picture and bars.
		Assert.Null(Find("_Pop_UP"));
		Assert.Equal(new[] { 400, 5, 3 }, Money("engineVehicle2"));
		Assert.Equal("s2", Sprite("_UI_Modified_engine/Background"));
		Assert.Equal("Lv3", Text("_UI_Modified_engine/SprLabel"));
		Assert.Equal("body2", Sprite("Panelm2/Body"));
		Assert.Equal(Rows[1], Bars());
	}

	[Fact]
	public void WheelsAreIndexedByVehicleAndBoughtWithDiamonds()
	{
		// Vehicle 2's wheels read slots 6..8: 600..800 coins or 60 and 70 diamonds, with masks
		// m5..m7. Paying 70 of 100 diamonds leaves 30.
		Garage("wheels", 2, 1, 0, 100);
		Assert.Equal("s5", Sprite("_UI_Modified_wheels/Background"));
		Assert.Equal(new[] { "600", "700", "800", "60", "70" }, Prices(Labels));
		Assert.Equal(new[] { "m5", "m6", "m7" }, Lv.Select(l => Sprite(l + "/Background")));

		Click("Lv3");
		Click("_UI_Modified_Mask_Diamond");
		Host.Step(0);

		Assert.Equal(new[] { 0, 30, 3 }, Money("wheelsVehicle2"));
		Assert.Equal("s7", Sprite("_UI_Modified_wheels/Background"));
		// Wheels at level 3 are drawn as w3 on the vehicle picture's first wheel.
		Assert.Equal("w3", Sprite("Panelm2/W0"));
	}

	[Fact]
	public void WheelsBoughtTwiceInOneVisitTakeTheLastLevelsSize()
	{
		// Buys level 2 with coins, reopens the popup and buys level 3 with diamonds. Level 3 is
		// expected to be saved and the wheel's x scale to be 1.24.
		GameObject button = Garage("wheels", 3, 0, 10000, 1000);
		Click("Lv2");
		Click("_UI_Modified_Mask_Money");
		Host.Step(0);
		Click(button);
		Host.Step(0);
		Click("Lv3");
		Click("_UI_Modified_Mask_Diamond");
		Host.Step(0);

		Assert.Equal(3, Money("wheelsVehicle3")[2]);
		Assert.Equal(1.24f, Find("Panelm3/W0").transform.localScale.x, 4);
	}

	// Vehicle 1: level 1 costs 100 coins only, level 2 200 or 10, level 3 300 or 20; wheels one place on.
	[Theory]
	[InlineData("engine", 0, 100, 99, true, false)]
	[InlineData("engine", 0, 99, 99, false, false)]
	[InlineData("engine", 1, 199, 10, false, true)]
	[InlineData("engine", 1, 200, 9, true, false)]
	[InlineData("engine", 2, 300, 19, true, false)]
	[InlineData("engine", 3, 999, 99, false, false)]
	[InlineData("wheels", 0, 200, 99, true, false)]
	[InlineData("wheels", 0, 199, 99, false, false)]
	[InlineData("wheels", 1, 299, 20, false, true)]
	[InlineData("wheels", 2, 399, 30, false, true)]
	[InlineData("wheels", 3, 999, 99, false, false)]
	public void ThePopupLetsOnlyAnAffordablePaymentThrough(string part, int level, int money, int diamonds, bool coinsOn, bool diamondsOn)
	{
		// Worked case: engine at level 1 with 199 coins and 10 diamonds. The next level costs 200
		// or 10, so only the diamond button opens. At level 3 nothing is left to buy and both stay
		// off.
		GameObject button = Garage(part, 1, level, money, diamonds);
		// The part button's background is expected white once any level is owned and black at
		// level 0.
		Assert.Equal(level > 0 ? Color.white : Color.black, button.GetComponentInChildren<UISprite>().color);
		// Level buttons at or below the owned level are switched off.
		Assert.Equal(new[] { level < 1, level < 2, level < 3 }, Lv.Select(On));
		Assert.Equal(new[] { coinsOn, diamondsOn }, Pay.Select(On));
		// The coin button's sprite follows its state: white when coins can pay, grey otherwise.
		Assert.Equal(coinsOn ? Color.white : Color.grey, Find(Pay[0] + "/Sprite").GetComponent<UISprite>().color);
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(4, true)]
	[InlineData(5, true)]
	public void Vehicles4And5GreyOutPropellerBumperAndWheels(int vehicle, bool grey)
	{
		// An empty part sets only the vehicle; the four part buttons are built directly, with no
		// level load.
		Save("", vehicle, 0, 0, 0);
		var parts = new[] { "Propeller", "Bumper", "Wheel", "Engine" }.Select(p => Button("_UI_Modified_" + p)).ToArray();
		foreach (GameObject part in parts)
		{
			Add<UISlicedSprite>("Background", part);
			part.AddComponent<_ChooesCar>().Data = data;
		}
		Host.Step(0);
		// For vehicles 4 and 5 the propeller, bumper and wheel buttons are expected off and the
		// bumper greyed to 141,141,141. The engine button stays on for every vehicle.
		Assert.Equal(new[] { !grey, !grey, !grey, true }, parts.Select(p => p.collider.enabled));
		Assert.Equal(grey ? new Color32(141, 141, 141, 255) : Color.white, parts[1].GetComponentInChildren<UISprite>().color);
	}

	// Vehicle 2's garage, the part's button clicked: level n costs 10*(10 + n) coins or n + 1 diamonds.
	GameObject Tank(string part, int level, int money, int diamonds)
	{
		Host.Load("_UI_Modified", () =>
		{
			Save(part, 2, level, money, diamonds);
			data.gameObject.AddComponent<_componentSelection>();
			// The Slider bar and the hidden car_A_3 sprite under Panelm2 are what a purchase is
			// expected to update.
			Add<UIFilledSprite>("Bar", Go("Slider"));
			Add<UISprite>("SlicedSprite (car_A_3)", Go("Panelm2")).enabled = false;
			GameObject tank = Go("Tank");
			var buy = tank.AddComponent<_PurchaseWithMoneyAndDiamond>();
			// Both payment buttons start off, and only the coin button holds a Sprite, whose color
			// shows whether coins can pay.
			Add<UISlicedSprite>("Sprite", buy.moneyButton = Off(Button("Coins", tank)));
			buy.diamondButton = Off(Button("Diamonds", tank));
			buy.closeButton = Button("Close", tank);
			GameObject button = Button(part == "propeller" ? "_UI_Modified_Propeller" : "_UI_Modified_FuelTank");
			Add<UISprite>("Background", button).color = Color.black;
			Add<UILabel>("SprLabel", button);
			m = button.AddComponent<_FuelAndPropellerManager>();
			m._propellerOr_fuelTank = Add<UISlicedSprite>("Picture", tank);
			m.coins = Add<UILabel>("C", tank);
			m.diamond = Add<UILabel>("D", tank);
			m.coinsValueButton = Add<UILabel>("L", buy.moneyButton);
			m.diamondButton = Add<UILabel>("L", buy.diamondButton);
			m.level = Add<UIFilledSprite>("Level", tank);
			m.productName = Add<UILabel>("Name", tank);
			m.propellerAndFuelTank = tank;
			m.componentName = part;
			m.data = data;
			// Thirty coin prices 0..290 and ten diamond prices 1..10.
			m.moneyInArray = Enumerable.Range(0, 30).Select(i => 10 * i).ToArray();
			m.diamondInArray = Enumerable.Range(1, 10).ToArray();
			m.productNames = new[] { "P", "F" };
			// The panel stays hidden until the button click opens it.
			tank.SetActiveRecursively(false);
		});
		Host.Step(0);
		Click(m.gameObject);
		Host.Step(0);
		return m.gameObject;
	}

	/// <summary>
	/// The panel's two price labels, then the two payment buttons' labels.
	/// </summary>
	string[] Prices() => new[] { m.coins, m.diamond, m.coinsValueButton, m.diamondButton }.Select(l => l.text).ToArray();

	[Fact]
	public void ThePropellerPanelSellsTheNextLevelUpTo10()
	{
		GameObject button = Tank("propeller", 8, 1000, 50);
		// At level 8 the next level costs 180 coins or 9 diamonds, and the gauge reads 0.8, one
		// tenth per level.
		Assert.Equal(new[] { "180", "9", "180", "9" }, Prices());
		Assert.Equal(0.8f, m.level.fillAmount);
		Assert.Equal("_UI_Mask_Lv3_Propeller", m._propellerOr_fuelTank.spriteName);
		var bar = Find("Slider/Bar").GetComponent<UIFilledSprite>();
		bar.fillAmount = 0;

		// Paying 180 of 1000 coins leaves 820 and saves level 9. The bar goes to 0.3, car_A_3
		// shows as jeep_A_3_w, and the button turns white with "LV9".
		Click("Tank/Coins");
		Assert.Equal(new[] { 820, 50, 9 }, Money("propellerVehicle2"));
		Assert.Equal(0.3f, bar.fillAmount);
		var car = Find("Panelm2/SlicedSprite (car_A_3)").GetComponent<UISprite>();
		Assert.True(car.enabled && car.spriteName == "jeep_A_3_w");
		Assert.Equal("LV9", Text("_UI_Modified_Propeller/SprLabel"));
		Assert.Equal(Color.white, button.GetComponentInChildren<UISprite>().color);

		// Close destroys the panel. Reopening offers level 10 at 190 or 10, and paying 10 of 50
		// diamonds leaves 40.
		Click("Tank/Close");
		Assert.Null(Find("Tank"));
		Click(button);
		Assert.Equal(new[] { "190", "10", "190", "10" }, Prices());
		Click("Tank/Diamonds");
		Assert.Equal(new[] { 820, 40, 10 }, Money("propellerVehicle2"));
		Assert.Equal("LV10", Text("_UI_Modified_Propeller/SprLabel"));
		Click("Tank/Close");
		// At level 10 both payment buttons stay off.
		Click(button);
		Assert.Equal(new[] { false, false }, Tanks.Select(On));
	}

	[Theory]
	[InlineData(3, 129, 4, false, true)]
	[InlineData(3, 130, 3, true, false)]
	[InlineData(9, 190, 10, true, true)]
	public void TheTankPanelPaysOnlyWhenAffordable(int level, int money, int diamonds, bool coinsOn, bool diamondsOn)
	{
		// Level 3 costs 130 coins or 4 diamonds, so 129 and 4 open diamonds only, and 130 and 3
		// open coins only. Level 9 at exactly 190 and 10 opens both.
		Tank("fuelTank", level, money, diamonds);
		Assert.Equal("F", m.productName.text);
		Assert.Equal("_UI_Mask_Lv3_FuelTank", m._propellerOr_fuelTank.spriteName);
		Assert.Equal(new[] { coinsOn, diamondsOn }, Tanks.Select(On));
		Assert.Equal(coinsOn ? Color.white : Color.gray, Find("Tank/Coins/Sprite").GetComponent<UISprite>().color);
	}
}
