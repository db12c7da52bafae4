/*
 * Runs the upgrade popup for one part of the current vehicle on the garage screen. Start takes the
 * vehicle from slot 20 of the shared _Data ints, with 0 counted as 1, and greys the propeller,
 * bumper and wheel parts for vehicles 4 and 5. chooesCar opens the popup, fills the level buttons'
 * prices and preselects a level from the part's current picture. A chooes or Wheelchooes method
 * then stages a picture, a label and the balance after paying in _Data.Mathe. chooesOverMoney or
 * chooesOverDiamond commits it: they set the picture, write the balance back, store the level in
 * _Data's ints and redraw the car picture and bars. Wheel pictures and prices use four slots per
 * vehicle, other parts' prices three.
 */
using UnityEngine;

public class _ChooesCar : MonoBehaviour
{
	public GameObject Mask;

	public _Data Data;

	public string[] dataKey;

	public int[] dataValue;

	public GameObject[] maskLv = new GameObject[1];

	public UISprite[] maskLvSpr;

	public UISprite thisSpr;

	public UIFilledSprite[] properties;

	public string[] maskLvSprName = new string[1];

	public string[] SprNameLv = new string[1];

	public int[] itmesMoney = new int[1];

	public int[] itmesDiamond = new int[1];

	/// <summary>
	/// Per-level additions of each part to the five property figures; as built here they hold
	/// zeros, so the bars show the vehicle's own row of self.
	/// </summary>
	private float[] wheels = new float[5];

	private float[] engine = new float[5];

	private float[] transmission = new float[5];

	private float[] bumper = new float[5];

	private float[] propeller = new float[5];

	private float[] fuelTank = new float[5];

	/// <summary>
	/// The vehicle this popup works on; it picks the price and picture slots used below.
	/// </summary>
	private int vehicleNum;

	/// <summary>
	/// Base figures, one row per vehicle 1 to 5; column k goes to the k-th bar under Slider, and
	/// row vehicleNum-1 is where each bar starts.
	/// </summary>
	private float[][] self = new float[][]
	{
        new float[]
		{
			0.26f,
			0.225f,
			0.52f,
			0.2f,
			0.38f
		},
        new float[]
		{
			0.3f,
			0.27f,
			0.42f,
			0.24f,
			0.46f
		},
        new float[]
		{
			0.6f,
			0.315f,
			0.57f,
			0.32f,
			0.25f
		},
        new float[]
		{
			0.64f,
			0.63f,
			0.54f,
			0.3f,
			0.21f
		},
        new float[]
		{
			0.1f,
			0.375f,
			0.32f,
			0.62f,
			0.6f
		}
	};

	/// <summary>
	/// Price labels: [0] money, [1] diamond.
	/// </summary>
	public UILabel[] displayMoney = new UILabel[2];

	/// <summary>
	/// sprChange, sprChangeLabel, SprN and SprLB hold the choice a chooes method stages and a
	/// chooesOver method applies, so a chooes method must run before either pay method.
	/// </summary>
	public UISprite sprChange;

	public UILabel sprChangeLabel;

	public string SprN;

	public string SprLB;

	/// <summary>
	/// Chooses the wheel or other branch and forms the save key: "bumper" on vehicle 2 gives
	/// "bumperVehicle2".
	/// </summary>
	public string componentName;

	private void Start()
	{
		UnityEngine.Debug.Log("1111111111111");
		// These are the same arrays as _Data's, so SetInt through Data shows up in dataValue;
		// _Data fills getIntName in Awake, which runs before any Start.
		this.dataKey = this.Data.getIntName;
		this.dataValue = this.Data.getInt;
		// Slot 20 is "Vehicle" in keyArr; 0, meaning none saved, is treated as vehicle 1.
		this.vehicleNum = this.dataValue[20];
		if (this.vehicleNum == 0)
		{
			this.vehicleNum = 1;
		}
		// For vehicles 4 and 5 the propeller, bumper and wheel buttons lose their collider and are
		// drawn grey.
		if (this.vehicleNum == 4 || this.vehicleNum == 5)
		{
			if (base.gameObject.name == "_UI_Modified_Propeller" || base.gameObject.name == "_UI_Modified_Bumper" || base.gameObject.name == "_UI_Modified_Wheel")
			{
				base.GetComponent<BoxCollider>().enabled = false;
				base.GetComponentInChildren<UISlicedSprite>().color = new Color32(141, 141, 141, 255);
				UnityEngine.Debug.Log("123123123123123componentColor::" + base.GetComponentInChildren<UISlicedSprite>().color);
			}
		}
	}

	private void CloesWindow()
	{
		_EditorMethod.maskDisplay(false, Mask, maskLv);
	}

	private void chooesCar()
	{
		// Shows the popup, then points both pay buttons at this object so their clicks reach it.
		_EditorMethod.maskDisplay(true, Mask, maskLv);
		// A new array on each opening, filled with each level button's Background sprite below.
		this.maskLvSpr = new UISprite[this.maskLv.Length];
		GameObject.Find("/GameObject/_Pop_UP/Anchor/Panel/_UI_Modified_Mask_Money").GetComponent<UIButtonMessage>().target = base.gameObject;
		GameObject.Find("/GameObject/_Pop_UP/Anchor/Panel/_UI_Modified_Mask_Diamond").GetComponent<UIButtonMessage>().target = base.gameObject;
		// Only wheels and parts other than propeller and fuelTank get prices and a preselected
		// level; for propeller and fuelTank the popup is only shown and the pay buttons
		// retargeted.
		if ("wheels" != this.componentName)
		{
			if ("propeller" != this.componentName && "fuelTank" != this.componentName)
			{
				for (int i = 0; i <= this.maskLv.Length - 1; i++)
				{
					this.maskLvSpr[i] = _EditorFind.FindUI_S(this.maskLv[i], "Background");
					this.maskLv[i].GetComponent<UIButtonMessage>().target = base.gameObject;
					// Non-wheel prices use three slots per vehicle: on vehicle 2 buttons 0 to 2
					// read prices 3, 4 and 5.
					_EditorMethod.Mathe(this.itmesMoney[(this.vehicleNum - 1) * 3 + i], this.maskLv[i], "_LabelMoney");
					// The first level has no diamond price, and chooes1 keeps the diamond button
					// off as well.
					if (i != 0)
					{
						_EditorMethod.Mathe(this.itmesDiamond[(this.vehicleNum - 1) * 3 + i], this.maskLv[i], "_LabelDiamond");
					}
					// While TeachingLevel is saved as 1, no level button can be clicked.
					if (PlayerPrefs.GetInt("TeachingLevel", 0) == 1)
					{
						this.maskLv[i].GetComponent<Collider>().enabled = false;
					}
					else
					{
						this.maskLv[i].GetComponent<Collider>().enabled = true;
					}
				}
				UnityEngine.Debug.Log("is not Wheel!!!");
				// A black part picture counts as not bought, so level 1 is offered. Otherwise the
				// current picture's level decides: the next level is staged and the owned ones are
				// locked. Invoke with zero delay schedules the call instead of making it here.
				if (this.thisSpr.color == Color.black)
				{
					base.Invoke("chooes1", 0f);
				}
				else
				{
					if (this.thisSpr.spriteName == this.SprNameLv[0])
					{
						base.Invoke("chooes2", 0f);
						this.maskLv[0].GetComponent<Collider>().enabled = false;
					}
					if (this.thisSpr.spriteName == this.SprNameLv[1])
					{
						base.Invoke("chooes3", 0f);
						this.maskLv[0].GetComponent<Collider>().enabled = false;
						this.maskLv[1].GetComponent<Collider>().enabled = false;
					}
					// At the top level nothing is staged: all three buttons and both pay buttons
					// are off, and the labels show the level 3 prices.
					if (this.thisSpr.spriteName == this.SprNameLv[2])
					{
						this.maskLv[0].GetComponent<Collider>().enabled = false;
						this.maskLv[1].GetComponent<Collider>().enabled = false;
						this.maskLv[2].GetComponent<Collider>().enabled = false;
						_EditorMethod.MoneyFind("Diamond", false, Color.grey);
						_EditorMethod.MoneyFind("Money", false, Color.grey);
						this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 3 + 2].ToString();
						this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2].ToString();
					}
				}
				// Gives button i the picture maskLvSprName[i].
				_EditorMethod.maskLvSpr(this.maskLvSpr, this.maskLvSprName);
			}
		}
		else if ("wheels" == this.componentName)
		{
			// Wheels use four slots per vehicle, slot 0 being the unbought picture: on vehicle 2
			// buttons 0 to 2 read prices 5, 6 and 7.
			for (int j = 0; j <= this.maskLv.Length - 1; j++)
			{
				this.maskLvSpr[j] = _EditorFind.FindUI_S(this.maskLv[j], "Background");
				this.maskLv[j].GetComponent<UIButtonMessage>().target = base.gameObject;
				_EditorMethod.Mathe(this.itmesMoney[(this.vehicleNum - 1) * 4 + j + 1], this.maskLv[j], "_LabelMoney");
				if (j != 0)
				{
					_EditorMethod.Mathe(this.itmesDiamond[(this.vehicleNum - 1) * 4 + j + 1], this.maskLv[j], "_LabelDiamond");
				}
				if (PlayerPrefs.GetInt("TeachingLevel", 0) == 1)
				{
					this.maskLv[j].GetComponent<Collider>().enabled = false;
				}
				else
				{
					this.maskLv[j].GetComponent<Collider>().enabled = true;
				}
			}
			UnityEngine.Debug.Log("is  Wheel!!!");
			UnityEngine.Debug.Log("wheelsis");
			// Picture slot (vehicleNum-1)*4+k means wheel level k is fitted: 0 offers level 1, 1
			// and 2 stage the next level and lock the owned ones, 3 locks all.
			if (this.thisSpr.spriteName == this.SprNameLv[(this.vehicleNum - 1) * 4])
			{
				base.Invoke("Wheelchooes1", 0f);
				_EditorMethod.MoneyFind("Diamond", false, Color.grey);
			}
			if (this.thisSpr.spriteName == this.SprNameLv[(this.vehicleNum - 1) * 4 + 1])
			{
				base.Invoke("Wheelchooes2", 0f);
				this.maskLv[0].GetComponent<Collider>().enabled = false;
			}
            if (this.thisSpr.spriteName == this.SprNameLv[(this.vehicleNum - 1) * 4 + 2])
			{
				base.Invoke("Wheelchooes3", 0f);
				this.maskLv[0].GetComponent<Collider>().enabled = false;
				this.maskLv[1].GetComponent<Collider>().enabled = false;
			}
            if (this.thisSpr.spriteName == this.SprNameLv[(this.vehicleNum - 1) * 4 + 3])
			{
                UnityEngine.Debug.Log(this.thisSpr.spriteName + "3");
				this.maskLv[0].GetComponent<Collider>().enabled = false;
				this.maskLv[1].GetComponent<Collider>().enabled = false;
				this.maskLv[2].GetComponent<Collider>().enabled = false;
				_EditorMethod.MoneyFind("Diamond", false, Color.grey);
				_EditorMethod.MoneyFind("Money", false, Color.grey);
				this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 4 + 3].ToString();
				this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 4 + 3].ToString();
			}
			// This overload gives button i the picture maskLvSprName[(vehicleNum-1)*4+i+1].
			_EditorMethod.maskLvSpr(this.maskLvSpr, this.maskLvSprName, this.vehicleNum);
		}
	}

	/// <summary>
	/// Routes a level button's pick to the wheel or the non-wheel method for that level;
	/// ChooesSelect2 and ChooesSelect3 do the same for levels 2 and 3.
	/// </summary>
	private void ChooesSelect1()
	{
		if ("wheels" == this.componentName)
		{
			this.Wheelchooes1();
		}
		else if ("wheels" != this.componentName)
		{
			this.chooes1();
		}
	}

	private void ChooesSelect2()
	{
		if ("wheels" == this.componentName)
		{
			this.Wheelchooes2();
		}
		else if ("wheels" != this.componentName)
		{
			this.chooes2();
		}
	}

	private void ChooesSelect3()
	{
		if ("wheels" == this.componentName)
		{
			this.Wheelchooes3();
		}
		else if ("wheels" != this.componentName)
		{
			this.chooes3();
		}
	}

	/// <summary>
	/// Stages level 1 of a non-wheel part: the picture and label to apply, the highlighted button,
	/// its prices, and the money left after paying in Data.Mathe[0].
	/// </summary>
	private void chooes1()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[0];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv1";
		_EditorMethod.HideChooesBack(this.maskLv, 0);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 3].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 3].ToString();
		// Money 1000 at price 300 leaves 700, which is staged and turns the money button on; at
		// price 1200 it leaves -200, nothing is staged and the button is greyed.
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 3];
        if (moneyLeft >= 0)
        {
            this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 3], 0);
            _EditorMethod.MoneyFind("Money", true, Color.white);
        }
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		// Level 1 can be paid only with money.
		_EditorMethod.MoneyFind("Diamond", false, Color.grey);
	}

	/// <summary>
	/// Level 2 uses price slot +1 and also checks diamonds; each pay button is switched on or off
	/// by its own balance.
	/// </summary>
	private void chooes2()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[1];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv2";
		_EditorMethod.HideChooesBack(this.maskLv, 1);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 3 + 1].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 3 + 1].ToString();
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 3 + 1];
		if (moneyLeft >= 0)
		{
			this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 3 + 1], 0);
			_EditorMethod.MoneyFind("Money", true, Color.white);
		}
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		// Slot 1 holds diamonds, and Money(..., 1) stages the result in Mathe[1].
		int diamondsLeft = this.Data.getInt[1] - this.itmesDiamond[(this.vehicleNum - 1) * 3 + 1];
		if (diamondsLeft >= 0)
		{
			this.Data.Money(this.itmesDiamond[(this.vehicleNum - 1) * 3 + 1], 1);
			_EditorMethod.MoneyFind("Diamond", true, Color.white);
		}
		if (diamondsLeft < 0)
		{
			_EditorMethod.MoneyFind("Diamond", false, Color.grey);
		}
	}

	/// <summary>
	/// Level 3: price slot +2, otherwise as chooes2.
	/// </summary>
	private void chooes3()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[2];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv3";
		_EditorMethod.HideChooesBack(this.maskLv, 2);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 3 + 2].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2].ToString();
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 3 + 2];
		if (moneyLeft >= 0)
		{
			this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 3 + 2], 0);
			_EditorMethod.MoneyFind("Money", true, Color.white);
		}
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		int diamondsLeft = this.Data.getInt[1] - this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2];
		if (diamondsLeft >= 0)
		{
			this.Data.Money(this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2], 1);
			_EditorMethod.MoneyFind("Diamond", true, Color.white);
		}
		if (diamondsLeft < 0)
		{
			_EditorMethod.MoneyFind("Diamond", false, Color.grey);
		}
	}

	/// <summary>
	/// Stages level 3 the same way chooes3 does.
	/// </summary>
	private void chooes()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[2];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv3";
		_EditorMethod.HideChooesBack(this.maskLv, 2);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 3 + 2].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2].ToString();
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 3 + 2];
		if (moneyLeft >= 0)
		{
			this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 3 + 2], 0);
			_EditorMethod.MoneyFind("Money", true, Color.white);
		}
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		int diamondsLeft = this.Data.getInt[1] - this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2];
		if (diamondsLeft >= 0)
		{
			this.Data.Money(this.itmesDiamond[(this.vehicleNum - 1) * 3 + 2], 1);
			_EditorMethod.MoneyFind("Diamond", true, Color.white);
		}
		if (diamondsLeft < 0)
		{
			_EditorMethod.MoneyFind("Diamond", false, Color.grey);
		}
	}

	/// <summary>
	/// Applies the staged choice paid with money: hides the popup and shows the new picture and
	/// label. MoneyOver(0) then moves the staged Mathe[0] into _Data's money and its label.
	/// </summary>
	private void chooesOverMoney()
	{
		_EditorMethod.maskDisplay(false, Mask, maskLv);
		this.sprChange.spriteName = this.SprN;
		this.sprChange.MakePixelPerfect();
		this.sprChangeLabel.text = this.SprLB;
		this.sprChange.color = Color.white;
		UnityEngine.Debug.Log(this.sprChange.spriteName);
		this.Data.MoneyOver(0);
		// Level from the picture's slot in SprNameLv: slots 0 to 2 give 1 to 3 for other parts.
		int level = _EditorMethod.FindChangeIndex(this.sprChange, this.SprNameLv) + 1;
		for (int i = 0; i <= this.dataValue.Length - 1; i++)
		{
			// Writes the level under this part's key for the saved vehicle, for example index 11
			// for "bumperVehicle2". No key matches vehicles 4 and 5, so nothing is stored for
			// them. The write is in memory; SetIntAll saves it.
			if (this.componentName + "Vehicle" + this.dataValue[20] == this.dataKey[i])
			{
				if (this.componentName == "wheels")
				{
					// Turns a wheel slot back into a level: vehicle 2's Lv2 wheel at slot 6 gives
					// 7, stored as 7-1-4 = 2.
					this.Data.SetInt(i, level - 1 - 4 * (this.vehicleNum - 1));
				}
				else
				{
					this.Data.SetInt(i, level);
				}
			}
		}
        // Runs after the level is stored, so the picture and bars read the new value through the
        // shared array. Only vehicles below 4 redraw their Panelm picture from propeller, bumper,
        // character (slot 21) and wheel levels.
        if (this.vehicleNum < 4)
        {
            GameObject.Find("Panelm" + this.dataValue[20]).GetComponent<ChangeCar>().selectCar(0, _PlayerPrefs.getValueFromKey(this.Data.getIntName, this.Data.getInt, "propellerVehicle" + this.dataValue[20]), _PlayerPrefs.getValueFromKey(this.Data.getIntName, this.Data.getInt, "bumperVehicle" + this.dataValue[20]), this.dataValue[21], _PlayerPrefs.getValueFromKey(this.Data.getIntName, this.Data.getInt, "wheelsVehicle" + this.dataValue[20]));
        }
		// Each bar gets the vehicle's row of self plus each part's level times that part's
		// per-level table.
		this.properties = GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>();
		this.properties = _EditorMethod.calculategraphics(this.properties, this.dataValue[20], this.Data.getInt, this.self, this.wheels, this.engine, this.transmission, this.bumper, this.propeller, this.fuelTank);
	}

	/// <summary>
	/// The diamond counterpart of chooesOverMoney, with the same steps on balance slot 1.
	/// </summary>
	private void chooesOverDiamond()
	{
		_EditorMethod.maskDisplay(false, Mask, maskLv);
		this.sprChange.spriteName = this.SprN;
		this.sprChange.MakePixelPerfect();
		this.sprChangeLabel.text = this.SprLB;
		this.sprChange.color = Color.white;
		this.Data.MoneyOver(1);
		int level = _EditorMethod.FindChangeIndex(this.sprChange, this.SprNameLv) + 1;
		UnityEngine.Debug.Log(level + ",xa");
		for (int i = 0; i <= this.dataValue.Length - 1; i++)
		{
			if (this.componentName + "Vehicle" + this.dataValue[20] == this.dataKey[i])
			{
				if (this.componentName == "wheels")
				{
					this.Data.SetInt(i, level - 1 - 4 * (this.vehicleNum - 1));
				}
				else
				{
					this.Data.SetInt(i, level);
				}
			}
		}
        if (this.vehicleNum < 4)
        {
            GameObject.Find("Panelm" + this.dataValue[20]).GetComponent<ChangeCar>().selectCar(0, _PlayerPrefs.getValueFromKey(this.Data.getIntName, this.Data.getInt, "propellerVehicle" + this.dataValue[20]), _PlayerPrefs.getValueFromKey(this.Data.getIntName, this.Data.getInt, "bumperVehicle" + this.dataValue[20]), this.dataValue[21], _PlayerPrefs.getValueFromKey(this.Data.getIntName, this.Data.getInt, "wheelsVehicle" + this.dataValue[20]));
        }
		this.properties = GameObject.Find("Slider").GetComponentsInChildren<UIFilledSprite>();
		this.properties = _EditorMethod.calculategraphics(this.properties, this.dataValue[20], this.Data.getInt, this.self, this.wheels, this.engine, this.transmission, this.bumper, this.propeller, this.fuelTank);
	}

	/// <summary>
	/// Stages wheel level 1 from slot (vehicleNum-1)*4+1 of the pictures and prices, so vehicle 3
	/// reads slot 9; only money can pay.
	/// </summary>
	private void Wheelchooes1()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[(this.vehicleNum - 1) * 4 + 1];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv1";
		_EditorMethod.HideChooesBack(this.maskLv, 0);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 4 + 1].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 4 + 1].ToString();
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 4 + 1];
        if (moneyLeft >= 0)
        {
            this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 4 + 1], 0);
            _EditorMethod.MoneyFind("Money", true, Color.white);
        }
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		_EditorMethod.MoneyFind("Diamond", false, Color.grey);
	}

	/// <summary>
	/// Wheel level 2 from slot (vehicleNum-1)*4+2, with both currencies checked as in chooes2.
	/// </summary>
	private void Wheelchooes2()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[(this.vehicleNum - 1) * 4 + 2];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv2";
		_EditorMethod.HideChooesBack(this.maskLv, 1);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 4 + 2].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 4 + 2].ToString();
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 4 + 2];
		if (moneyLeft >= 0)
		{
			this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 4 + 2], 0);
			_EditorMethod.MoneyFind("Money", true, Color.white);
		}
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		int diamondsLeft = this.Data.getInt[1] - this.itmesDiamond[(this.vehicleNum - 1) * 4 + 2];
		if (diamondsLeft >= 0)
		{
			this.Data.Money(this.itmesDiamond[(this.vehicleNum - 1) * 4 + 2], 1);
			_EditorMethod.MoneyFind("Diamond", true, Color.white);
		}
		if (diamondsLeft < 0)
		{
			_EditorMethod.MoneyFind("Diamond", false, Color.grey);
		}
		UnityEngine.Debug.Log(this.vehicleNum + string.Empty);
	}

	/// <summary>
	/// Wheel level 3 from slot (vehicleNum-1)*4+3.
	/// </summary>
	private void Wheelchooes3()
	{
		this.sprChange = _EditorFind.FindUI_S(base.gameObject, "Background");
		this.SprN = this.SprNameLv[(this.vehicleNum - 1) * 4 + 3];
		this.sprChangeLabel = _EditorFind.FindUI_L(base.gameObject, "SprLabel");
		this.SprLB = "Lv3";
		_EditorMethod.HideChooesBack(this.maskLv, 2);
		this.displayMoney[0].text = this.itmesMoney[(this.vehicleNum - 1) * 4 + 3].ToString();
		this.displayMoney[1].text = this.itmesDiamond[(this.vehicleNum - 1) * 4 + 3].ToString();
		int moneyLeft = this.Data.getInt[0] - this.itmesMoney[(this.vehicleNum - 1) * 4 + 3];
		if (moneyLeft >= 0)
		{
			this.Data.Money(this.itmesMoney[(this.vehicleNum - 1) * 4 + 3], 0);
			_EditorMethod.MoneyFind("Money", true, Color.white);
		}
		if (moneyLeft < 0)
		{
			_EditorMethod.MoneyFind("Money", false, Color.grey);
		}
		int diamondsLeft = this.Data.getInt[1] - this.itmesDiamond[(this.vehicleNum - 1) * 4 + 3];
		if (diamondsLeft >= 0)
		{
			this.Data.Money(this.itmesDiamond[(this.vehicleNum - 1) * 4 + 3], 1);
			_EditorMethod.MoneyFind("Diamond", true, Color.white);
		}
		if (diamondsLeft < 0)
		{
			_EditorMethod.MoneyFind("Diamond", false, Color.grey);
		}
	}
}
