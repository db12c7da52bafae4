/*
 * Helpers of the garage screens: a vehicle's five property figures from its row and its part levels, the
 * same figures on the bars, and the level popup's mask, prices, pay buttons and pictures.
 */
using UnityEngine;

public class _EditorMethod {

	//self[vehicle-1][k] plus each part's level on that vehicle times the part's [k]; vehicle 0 counts as 1
	public static float[] calculateOfProperty(int vehicle, int[] values, float[][] self, float[] wheels, float[] engine, float[] transmission, float[] bumper, float[] propeller, float[] fuelTank){
		if (vehicle == 0){
			vehicle = 1;
		}
		float[][] perLevel = new float[][]{wheels,engine,transmission,bumper,propeller,fuelTank};
		float[] result = new float[5];
		for (int k=0;k<=4;k++){
			result[k] = self[vehicle-1][k];
			for (int p=0;p<=perLevel.Length-1;p++){
				result[k] += _PlayerPrefs.getValueFromKey(_PlayerPrefs.keyArr, values, _PlayerPrefs.parts[p] + "Vehicle" + vehicle) * perLevel[p][k];
			}
		}
		return result;
	}

	public static UIFilledSprite[] calculategraphics(UIFilledSprite[] props, int vehicle, int[] values, float[][] self, float[] wheels, float[] engine, float[] transmission, float[] bumper, float[] propeller, float[] fuelTank){
		float[] result = calculateOfProperty(vehicle, values, self, wheels, engine, transmission, bumper, propeller, fuelTank);
		for (int k=0;k<=props.Length-1;k++){
			props[k].fillAmount = result[k];
		}
		return props;
	}

	public static void maskDisplay(bool show, GameObject mask, GameObject[] levels){
		mask.SetActiveRecursively(show);
		for (int i=0;i<=levels.Length-1;i++){
			levels[i].SetActiveRecursively(show);
		}
	}

	public static void Mathe(int value, GameObject go, string labelName){
		_EditorFind.FindUI_L(go, labelName).text = value.ToString();
	}

	//the popup's pay button "_UI_Modified_Mask_Money" or "_UI_Modified_Mask_Diamond"
	public static void MoneyFind(string name, bool on, Color color){
		GameObject button = GameObject.Find("_UI_Modified_Mask_" + name);
		button.GetComponent<Collider>().enabled = on;
		UISprite[] sprites = button.GetComponentsInChildren<UISprite>();
		for (int i=0;i<=sprites.Length-1;i++){
			sprites[i].color = color;
		}
	}

	public static void maskLvSpr(UISprite[] sprites, string[] names){
		for (int i=0;i<=sprites.Length-1;i++){
			sprites[i].spriteName = names[i];
		}
	}

	//the wheel pictures of a vehicle, indexed as the wheel prices are
	public static void maskLvSpr(UISprite[] sprites, string[] names, int vehicle){
		for (int i=0;i<=sprites.Length-1;i++){
			sprites[i].spriteName = names[(vehicle-1)*4+i+1];
		}
	}

	public static void HideChooesBack(GameObject[] levels, int index){
		for (int i=0;i<=levels.Length-1;i++){
			_EditorFind.FindUI_SS(levels[i], "ChooesBack").enabled = i == index;
		}
	}

	public static int FindChangeIndex(UISprite sprite, string[] names){
		return System.Array.IndexOf(names, sprite.spriteName);
	}

	public static void setUIInPropellerAndFuelTank(UILabel coins, UILabel diamond, UILabel coinsButton, UILabel diamondButton, UIFilledSprite level, int money, int diamonds, int levelValue){
		coins.text = money.ToString();
		diamond.text = diamonds.ToString();
		coinsButton.text = money.ToString();
		diamondButton.text = diamonds.ToString();
		level.fillAmount = levelValue / 10f;
	}
}
