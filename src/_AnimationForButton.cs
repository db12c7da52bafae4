/*
 * Runs a step-by-step tutorial whose stage is saved as "TeachingLevel": 0 asks for one button
 * press, 1 walks through six upgrade buttons and their purchases, and 2 teaches the in-game
 * controls; 3 marks it finished. Start reads the stage, sets up the pointer, tips and the skip
 * button, and subscribes click or press handlers to the buttons held by _TeachingInJiPin. Those
 * handlers advance the stage by moving the pointer and switching which button's collider accepts
 * input. In stage 2, three polling coroutines reveal the next hint once the car's state calls for
 * it.
 */
using UnityEngine;
using System.Collections;

public class _AnimationForButton : MonoBehaviour {
	public UISlicedSprite[] backgrounds;
	public UILabel[] tips;
	public Texture[] animations;
	public string[] texts;
	/// <summary>
	/// Tutorial stage read from "TeachingLevel" when the object starts.
	/// </summary>
	public int scenes;
	public UILabel tip;
	public UISlicedSprite background;
	private _TeachingInJiPin tjp;
	public string[] anims;
	public UISlicedSprite ani;
	public Car3 car3;
	public GameObject skip;
	/// <summary>
	/// Next in-game button expected in stage 2, from 0 to 3; it becomes 4 after the last one.
	/// </summary>
	public int currentButtonIndex;
	public _Data data;
	/// <summary>
	/// Number of purchase clicks made in stage 1.
	/// </summary>
	private int counter;
	/// <summary>
	/// Pointer positions for stage 1, indexed by counter.
	/// </summary>
	private Vector3[] positions=new Vector3[]{new Vector3(-4.6f,-1.2f,-3f),new Vector3(0.14f,-1.7f,-3f),new Vector3(4f,1.85f,-3f),new Vector3(-6f,1f,-3f),new Vector3(4.8f,-1f,-3f),new Vector3(-5f,3.4f,-2f),new Vector3(4.4f,-2.7f,-3f)};
	private Vector3 skipPosition2=new Vector3(5.6f,4.8f,-3f);
	private Vector3 skipPosition1=new Vector3(-0.35f,4f,4.9f);
	private Vector3 skipPosition3=new Vector3(4.2f,4.5f,-2f);
	private Vector3 purchasePosition=new Vector3(-2.7f,-1.4f,-3f);
	private Vector3[] positionsInGame=new Vector3[]{new Vector3(),new Vector3(),new Vector3(),new Vector3()};
	// Use this for initialization
	void Start () {
		scenes=PlayerPrefs.GetInt("TeachingLevel",0);
		// The handler is attached even though the button starts inactive, so skipping works as
		// soon as something shows it.
		skip.SetActiveRecursively(false);
		UIEventListener.Get (skip).onClick 		+= toSkip ;
		StartCoroutine(doAnimation());
		tjp = GameObject.FindGameObjectWithTag("TeachingForJiPin").GetComponent<_TeachingInJiPin>();
			// Every tip starts hidden; tips must be at least as long as backgrounds.
			for(int i=0;i<=backgrounds.Length-1;i++)
			{
				backgrounds[i].enabled=false;
				tips[i].enabled=false;
			}
			 if(scenes==0)
			{		
				// Unparenting first makes the position below a world position.
				skip.transform.parent=null;	
				skip.transform.position=skipPosition1;		
				backgrounds[1].enabled=true;
				tips[1].enabled=true;
				tips[1].text=texts[0];
				UIEventListener.Get (tjp.buttons[0]).onClick += doRefact;
			}else if(scenes==1)
			{
				skip.transform.parent=null;			
				skip.transform.position=skipPosition2;
				backgrounds[1].enabled=true;
				tips[1].enabled=true;
				tips[1].text=texts[1];		
				transform.position=positions[0];
				// Buttons 0 to 5 and 6 are locked, then only button 0 is unlocked, so the player
				// has to start with the first upgrade.
				for(int i=0;i<=5;i++)
				{
					UIEventListener.Get (tjp.buttons[i]).onClick += doRefact;
					tjp.buttons[i].GetComponent<BoxCollider>().enabled=false;
					Debug.Log(tjp.buttons[i].name+tjp.buttons[i].GetComponent<BoxCollider>().enabled);
				}
				tjp.buttons[6].GetComponent<BoxCollider>().enabled=false;
				UIEventListener.Get (tjp.purchaseButton1).onClick += purchase;
				UIEventListener.Get (tjp.purchaseButton2).onClick += purchase;
				tjp.buttons[0].GetComponent<BoxCollider>().enabled=true;
			}
			else if(scenes==2)
			{		
				skip.transform.parent=null;	
				skip.transform.position=skipPosition1;		
				// In stage 2 the skip button follows the object tagged "cursor".
				skip.transform.parent=GameObject.FindGameObjectWithTag("cursor").transform;
				tips[0].enabled=true;       
				backgrounds[0].enabled=true;
				tips[0].text=texts[14];
				// The pointer sits four units nearer the camera on z than button 0.
				transform.position=new Vector3(tjp.buttons[0].transform.position.x,tjp.buttons[0].transform.position.y,tjp.buttons[0].transform.position.z-4);
				car3=GameObject.Find("Vehicle1(Clone)").GetComponent<Car3>();
                for (int i = 0; i <= 3; i++)
                {
                    // onPress fires on both press and release; the handler ignores which one it
                    // was.
                    UIEventListener.Get(tjp.buttons[i]).onPress += doRefactForGame;
                    tjp.buttons[i].GetComponent<BoxCollider>().enabled = false;
                }
				tjp.buttons[0].GetComponent<BoxCollider>().enabled=true;
				StartCoroutine(oildisPlayText());
				StartCoroutine(accdisPlayText());
				StartCoroutine(miles());
				Time.timeScale = 1;
			}
		}
		IEnumerator miles()
		{
			// Polls once a second until the car passes x = 100, then reveals the current hint.
			while(car3.gameObject.transform.position.x<100){
			yield return new WaitForSeconds(1);
			}
			appearInGame();
		}
		private void purchase(GameObject go)
		{
			// Example: the first purchase makes counter 1, which moves the pointer to positions[1]
			// and shows texts[3]. Purchase steps use odd text indices, counter * 2 + 1.
			counter++;
			Debug.Log("counter : "+counter);
			if(counter<=6)transform.position=positions[counter];	
				for(int i=0;i<=backgrounds.Length-1;i++)
				{
					backgrounds[i].enabled=false;
					tips[i].enabled=false;
				}
				if(counter<=6){
				// The tip slot follows whichever button still has its collider enabled: buttons 0,
				// 1 and 3 use slot 1, buttons 2, 4 and 6 use slot 0, and button 5 uses slot 3.
				for(int i=0;i<=tjp.buttons.Length-1;i++)
				{
					
					if(tjp.buttons[i].GetComponent<BoxCollider>().enabled){	
						Debug.Log("i : "+i);
						if(i<=1||i==3)
						{
							backgrounds[1].enabled=true;
							tips[1].enabled=true;
							tips[1].text=texts[counter*2+1];
						}
						else if(i==2||i==4||i==6)
						{
							backgrounds[0].enabled=true;
							tips[0].enabled=true;
							tips[0].text=texts[counter*2+1];
						}
						else
						{
							backgrounds[3].enabled=true;
							tips[3].enabled=true;
							tips[3].text=texts[counter*2+1];
						}}
				}}
		}
		private void toSkip(GameObject go)
		{
			// Skipping gives all six Vehicle1 parts level 1. It then calls DataSetInt with the
			// updated arrays and loads the valley scene last.
			PlayerPrefs.SetInt("TeachingLevel",3);
				data=GameObject.Find("Data").GetComponent<_Data>();	
				_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"wheelsVehicle1",1);
				_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"engineVehicle1",1);	
				_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"transmissionVehicle1",1);	
				_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"bumperVehicle1",1);	
				_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"propellerVehicle1",1);	
				_PlayerPrefs.setCurrentValues(data.getIntName,data.getInt,"fuelTankVehicle1",1);
				_PlayerPrefs.DataSetInt(data.getIntName,data.getInt);
				Application.LoadLevel("_Game_Valley");
		}
	/// <summary>
	/// Loops forever: a 0.3 s pause, then each texture for 0.1 s, so four textures make one 0.7 s
	/// cycle.
	/// </summary>
	IEnumerator doAnimation(){
		while(true){
		yield return new WaitForSeconds(0.3f);
		for(int i=0;i<=animations.Length-1;i++){
		renderer.material.mainTexture=animations[i];	
		yield return new WaitForSeconds(0.1f);
		}
		}
	}
		private void doRefact(GameObject go)
		{
			// In stage 0, a tag that matches any entry in names saves stage 1; the current scene
			// keeps running.
			if(scenes==0)
			{
				for(int i=0;i<=tjp.names.Length-1;i++)
				{
					if(go.GetComponent<_tagForTeachingInJiPin>().tagForJiPin==tjp.names[i])
					{
							PlayerPrefs.SetInt("TeachingLevel",1);
					}
				}
			}else if(scenes==1)
			{
			  // The bound stops one short of the end of names, so names[i + 1] always exists.
			  for(int i=0;i<=tjp.names.Length-2;i++)
		    {
			  if(go.GetComponent<_tagForTeachingInJiPin>().tagForJiPin==tjp.names[i]&&(i+1)<tjp.names.Length)
			  {
				  // Example: clicking the button tagged names[2] locks button 2, unlocks button 3,
				  // shows texts[6] and moves the pointer to the purchase button.
				  tjp.buttons[i].GetComponent<BoxCollider>().enabled=false;
				  tjp.buttons[i+1].GetComponent<BoxCollider>().enabled=true;
				  displayText(i);		
				  transform.position=purchasePosition;
				  Debug.Log(transform.position);
					if(i==5)
					{
						PlayerPrefs.SetInt("TeachingLevel",2);
					}
				}
			}
		}		
	}
	/// <summary>
	/// Each press on the expected button advances currentButtonIndex by one and hides the pointer
	/// and tips until a coroutine calls appearInGame. A press on any other button, or the release
	/// of one just pressed, only resets the time scale.
	/// </summary>
	private void doRefactForGame(GameObject go,bool pressed)
	{
		if(scenes==2)
		{
		for(int i=0;i<=tjp.names.Length-1;i++)
		{
			if(go.GetComponent<_tagForTeachingInJiPin>().tagForJiPin==tjp.names[i])
			{
					if((i+1)<=tjp.names.Length)
					{  
						Debug.Log("1111111333333333444444444444 : "+currentButtonIndex+","+i);
						if(currentButtonIndex==0&&i==0)
						{
							currentButtonIndex=1;
					  	    disappearText();
							transform.position=new Vector3(tjp.buttons[currentButtonIndex].transform.position.x,tjp.buttons[currentButtonIndex].transform.position.y,tjp.buttons[currentButtonIndex].transform.position.z-4);
							return;
						}else if(currentButtonIndex==1&&i==1)
						{
							currentButtonIndex=2;
							disappearText();
							transform.position=new Vector3(tjp.buttons[currentButtonIndex].transform.position.x,tjp.buttons[currentButtonIndex].transform.position.y,tjp.buttons[currentButtonIndex].transform.position.z-4);
							return;				
						}else if(currentButtonIndex==2&&i==2)
						{
							currentButtonIndex=3;
							disappearText();
							transform.position=new Vector3(tjp.buttons[currentButtonIndex].transform.position.x,tjp.buttons[currentButtonIndex].transform.position.y,tjp.buttons[currentButtonIndex].transform.position.z-4);
							return;
						}else if(currentButtonIndex==3&&i==3)
						{
							currentButtonIndex=4;
							disappearText();
							// The fourth control finishes the tutorial.
							PlayerPrefs.SetInt("TeachingLevel",3);
							return;
						}
					}
				Time.timeScale = 1;
			}
		}
			}
		}
		void displayText(int index)
		{
			if(scenes==1){
			for(int i=0;i<=backgrounds.Length-1;i++)
			{
				backgrounds[i].enabled=false;
				tips[i].enabled=false;
			}

				backgrounds[1].enabled=true;
				tips[1].enabled=true;
				// Button steps use even text indices, (index + 1) * 2, so index 0 shows texts[2].
				tips[1].text=texts[(index+1)*2];
			}

		}
		void disappearText()
		{	
			// The pointer's mesh is hidden in every stage, but the tips are cleared only in stage
			// 2.
			GetComponent<MeshRenderer>().enabled=false;
			if(scenes==2)
			{
			for(int i=0;i<=backgrounds.Length-1;i++)
				{
					backgrounds[i].enabled=false;
					tips[i].enabled=false;
				}
			}
			Time.timeScale = 1;
		}
		IEnumerator oildisPlayText()
		{
			// Waits until the petrol drops below 10, checking once a second.
			while(car3.thePetrol >= 10)
			{
				yield return new WaitForSeconds(1);	
				Debug.Log("222222222222222222222222"+car3.thePetrol);
			}
			Debug.Log("222222222222222222222222"+car3.thePetrol);
			appearInGame();
		}
		IEnumerator accdisPlayText()
		{
			// Waits until the acceleration fuel reaches zero or below.
			while(car3.theAccelarateOil > 0)
			{
				yield return new WaitForSeconds(1);		
			}
			Debug.Log("1111111111111111111111111111");
			appearInGame();
		}
		/// <summary>
		/// Shows the pointer and unlocks the collider for currentButtonIndex. Buttons 0 and 1 use
		/// tip slot 0 and later ones slot 1, with text index currentButtonIndex + 14, so index 2
		/// shows texts[16].
		/// </summary>
		public void appearInGame()
		{
			Debug.Log("111111111144444444444444");
			GetComponent<MeshRenderer>().enabled=true;
			Debug.Log("currentButtonIndex : "+currentButtonIndex);
			tjp.buttons[currentButtonIndex].GetComponent<BoxCollider>().enabled=true;
			for(int i=0;i<=backgrounds.Length-1;i++)
			{
				backgrounds[i].enabled=false;
				tips[i].enabled=false;
			}
			if(currentButtonIndex<=1){
				backgrounds[0].enabled=true;
				tips[0].enabled=true;
				tips[0].text=texts[currentButtonIndex+14];
			}else
			{
				backgrounds[1].enabled=true;
				tips[1].enabled=true;
				tips[1].text=texts[currentButtonIndex+14];
			}
			Time.timeScale = 1;
		}
		void Update () {
	
	}
}
