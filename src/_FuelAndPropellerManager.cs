/*
 * Drives one upgrade button for either the propeller or the fuel tank. A click opens the shared
 * upgrade panel and rereads the current vehicle and its component level from saved data. It then
 * looks up the next costs, updates the labels and level fill, and hands the costs and level to
 * _PurchaseWithMoneyAndDiamond on that panel.
 */
using UnityEngine;


public class _FuelAndPropellerManager : MonoBehaviour {
	
	public UISlicedSprite _propellerOr_fuelTank;
	public UILabel coins;
	public UILabel diamond;
	public UILabel diamondButton;
	public UILabel coinsValueButton;
	public UIFilledSprite level;
	public UILabel productName;
	private int theCurrnentLevel;
	public GameObject propellerAndFuelTank;
	public string componentName;
	private string componentNameInThis;
	public _Data data;
	//get this value from playerPrefs
	private int levelValue;
	
	private int moneyValue;
	private int diamondValue;
	public int[] moneyInArray;
	public int[] diamondInArray;
	public string[] productNames;
	private int vehicleNum;
	
	void Start () {
		// Any componentName other than "propeller" is treated as the fuel tank.
		if("propeller" == componentName){
			componentNameInThis="Propeller";
			productName.text=productNames[0];
		}else{
			componentNameInThis="FuelTank";
			productName.text=productNames[1];
		}
		Invoke("getSchedule",0.5f);
		UIEventListener.Get(gameObject).onClick+=displayComponent;
	}
	
	void displayComponent(GameObject go){
		propellerAndFuelTank.SetActiveRecursively(true);
		displayComponentByComponentName(componentName);
	}
	
	void displayComponentByComponentName(string componentName){
		getSchedule();
		_propellerOr_fuelTank.spriteName="_UI_Mask_Lv3_"+componentNameInThis;
		Debug.Log("level : "+levelValue);
		_EditorMethod.setUIInPropellerAndFuelTank(coins,diamond,coinsValueButton,diamondButton,level,moneyValue,diamondValue,levelValue);
		_PurchaseWithMoneyAndDiamond purchase=propellerAndFuelTank.GetComponent<_PurchaseWithMoneyAndDiamond>();
		purchase.setSchedule(moneyValue,diamondValue,componentName,vehicleNum,levelValue);
	}
	
	void getSchedule(){
		vehicleNum=_PlayerPrefs.getValueFromKey(data.getIntName,data.getInt,"Vehicle");
		// The level key joins the component name and vehicle number, e.g. "propellerVehicle2".
		levelValue=_PlayerPrefs.getValueFromKey(data.getIntName,data.getInt,componentName+"Vehicle"+vehicleNum);
		Debug.Log("level : "+levelValue);
		
		// Diamond cost depends on level alone, and money cost on both vehicle and level; vehicle 2
		// at level 3 reads moneyInArray[13]. Above level 9 the previous costs stay in place.
		if(levelValue<=9){
			///10 is the num of level .if add level ,must mody it!!!!! <=10
			diamondValue=diamondInArray[levelValue];
			//10 levels per vehicle: level*vehicle
			moneyValue=moneyInArray[(vehicleNum-1)*10+levelValue];
		}
		
	}
	void Update () {
		
	}
}
