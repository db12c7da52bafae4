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
			UISlicedSprite[]aux=moneyButton.GetComponentsInChildren<UISlicedSprite>();
			for(int i=0;i<=aux.Length-1;i++){
				aux[i].color=Color.gray;
			}
		}
		//Coin is enough ,we can buy the item....
		if(moneyValue<=moneyInData&&levelValue<10){
			moneyButton.GetComponent<BoxCollider>().enabled=true;
			UISlicedSprite[]aux=moneyButton.GetComponentsInChildren<UISlicedSprite>();
			for(int i=0;i<=aux.Length-1;i++){
				aux[i].color=Color.white;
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
		int currentMongey=moneyInData-moneyValue;
		Debug.Log("resule: ,"+moneyValue+","+moneyInData+","+currentMongey+component);
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,component+"Vehicle"+vehicleNum,levelValue+1);
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"money",currentMongey);
		updateUI();
	}

	//Purchase the component with the diamond....
	void diamondPurchase(GameObject go){
		int currentMongey=diamondInData-diamondValue;
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,component+"Vehicle"+vehicleNum,levelValue+1);
		_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"diamond",currentMongey);
		updateUI();
	}

	void updateUI(){
		data.gameObject.GetComponent<_componentSelection>().updateProperties();
		if(component=="propeller"){
			GameObject myObj=GameObject.Find("Panelm"+vehicleNum+"/SlicedSprite (car_A_3)");
			myObj.GetComponent<UISprite>().enabled=true;
			myObj.GetComponent<UISprite>().spriteName=spriteNames[vehicleNum-1];
		}
		_updateComponentButton p=gameObject.AddComponent<_updateComponentButton>();
		p.displayComponent(component,"LV"+(levelValue+1));
	}

	void closeWindow(GameObject go){
		gameObject.SetActiveRecursively(false);
	}

	void Update () {
	}
}
