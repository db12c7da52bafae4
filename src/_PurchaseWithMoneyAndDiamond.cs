using UnityEngine;

public class _PurchaseWithMoneyAndDiamond : MonoBehaviour {
	private _Data data;

	private int vehicleNum;

	private string component;

	private int levelValue;

	private int moneyInData;

	private int diamondInData;

	private int moneyValue;

	private int diamondValue;

	public GameObject moneyButton;

	public GameObject diamondButton;

	private GameObject propeller;

	private GameObject fuelTank;

	public GameObject closeButton;

	private string[] spriteNames=new string[3]{"car_A_3_w","jeep_A_3_w","Truck_A_3_w"};

	void Start () {
		//Register the button handlers here....
		UIEventListener.Get (moneyButton).onClick+=moneyPurchase;
		UIEventListener.Get (diamondButton).onClick+=diamondPurchase;
		UIEventListener.Get (closeButton).onClick+=closeWindow;
	}

	void OnEnable(){
	}

	//Call the methods which sets up the datas which we needs..
	public void setSchedule(int externMoneyValue,int externDiamondValue,string externComponentName, int externVehicleNum,int externLevelvalue){
		//Get the component of the data....
		data=GameObject.Find("Data").GetComponent<_Data>();
		
		//Getting the component value..
		moneyValue=externMoneyValue;
		diamondValue=externDiamondValue;
		component=externComponentName;
		vehicleNum=externVehicleNum;
		levelValue=externLevelvalue;
		
		moneyInData=_PlayerPrefs.getValueFromKey(data.getIntName,data.getInt,"money");
		diamondInData=_PlayerPrefs.getValueFromKey(data.getIntName,data.getInt,"diamond");
		
		//Call methods here ....
		judgeAndChangeButton();
	}
	
	//Judge the status and enable or grey out the buttons....
	void judgeAndChangeButton(){
		Debug.Log("level : "+moneyValue+", "+moneyInData);
		//decide whether money can work or not....
		if(moneyValue>moneyInData||levelValue==10){
			//Money is not enough...
			moneyButton.GetComponent<BoxCollider>().enabled=false;
			UISlicedSprite[]sprites=moneyButton.GetComponentsInChildren<UISlicedSprite>();
			for(int i=0;i<=sprites.Length-1;i++){
				sprites[i].color=Color.gray;
			}
		}
		//Coin is enough ,we can buy the item....
		if(moneyValue<=moneyInData&&levelValue<10){
			moneyButton.GetComponent<BoxCollider>().enabled=true;
			UISlicedSprite[]sprites=moneyButton.GetComponentsInChildren<UISlicedSprite>();
			for(int i=0;i<=sprites.Length-1;i++){
				sprites[i].color=Color.white;
			}
		}
		
		//decide whether diamond can work or not....
		if(diamondValue>diamondInData||levelValue==10){
			//Diamond is not enough...
			diamondButton.GetComponent<BoxCollider>().enabled=false;
		}
		//diamond is enough ,we can buy the item....
		if(diamondValue<=diamondInData&&levelValue<10){
			diamondButton.GetComponent<BoxCollider>().enabled=true;
		}
	}
	
	//Purchase the component with the money....
	void moneyPurchase(GameObject go){
		int currentMoney=moneyInData-moneyValue;
		Debug.Log("resule: ,"+moneyValue+","+moneyInData+","+currentMoney+component);
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,component+"Vehicle"+vehicleNum,levelValue+1);
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"money",currentMoney);
		updateUI();
	}

	//Purchase the component with the diamond....
	void diamondPurchase(GameObject go){
		int currentDiamond=diamondInData-diamondValue;
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,component+"Vehicle"+vehicleNum,levelValue+1);
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"diamond",currentDiamond);
		updateUI();
	}

	void updateUI(){
		data.gameObject.GetComponent<_componentSelection>().updateProperties();
		if(component=="propeller"){
			GameObject propellerSprite=GameObject.Find("Panelm"+vehicleNum+"/SlicedSprite (car_A_3)");
			propellerSprite.GetComponent<UISprite>().enabled=true;
			propellerSprite.GetComponent<UISprite>().spriteName=spriteNames[vehicleNum-1];
		}
		_updateComponentButton button=gameObject.AddComponent<_updateComponentButton>();
		button.displayComponent(component,"LV"+(levelValue+1));
	}

	void closeWindow(GameObject go){
		gameObject.SetActiveRecursively(false);
	}

	void Update () {
	}
}
