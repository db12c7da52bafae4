/*
 * Sets a car preview's UI sprites. selectCar picks the body, two optional add-on sprites and the
 * wheel sprite from the string tables by index arithmetic, and rescales the wheels when their
 * grade changes. tempWheelGrade keeps the last applied grade between calls, so each scale change
 * is relative to the current wheel size.
 */
using UnityEngine;

public class ChangeCar : MonoBehaviour {
	public UISprite carBody;
	public UISlicedSprite[] carWheel = new UISlicedSprite[2];
	public UISprite carA;
	public UISprite carB;

	public string[] carbd = new string[2];
	public string[] ChangeA = new string[3];
	public string[] ChangeB = new string[3];
	public string[] Wheel = new string[4];
	
	private int tempWheelGrade;
	void Start () {

	}
	
	
	void Update () {
	
	}
	
	public void selectCar(int Body,int A,int B,int character,int WheelNum){
		// Three body entries per Body, one per character: Body 1 with character 2 reads carbd[5].
		carBody.spriteName = carbd[Body*3+character];
		carA.enabled = false;
		if (A>0){
			carA.enabled = true;
			// A of 0 hides the sprite, so values from 1 up map to slots Body*3+0 and onward.
			carA.spriteName = ChangeA[Body*3+A-1];
		}
		carB.enabled = false;
		if (B>0){
			carB.enabled = true;
			carB.spriteName = ChangeB[Body*3+B-1];
		}
		if (WheelNum == -1){
			for (int i=0;i<=carWheel.Length-1;i++){
				carWheel[i].spriteName = Wheel[Body];
			}
		}
		if (WheelNum >= 0){
			if (tempWheelGrade!=WheelNum||(tempWheelGrade==0&&WheelNum==0)){
				// Scale is the ratio of the new grade's factor to the old one's: grade 0 to 2
				// gives 1.16/1 = 1.16, and 2 to 1 gives 1.08/1.16. Repeating grade 0 gives 1, so
				// only the sprite is set.
				float scale = (1f+0.08f*WheelNum)/(1f+0.08f*tempWheelGrade);
				tempWheelGrade = WheelNum;
				for (int i=0;i<=carWheel.Length-1;i++){
					carWheel[i].spriteName = Wheel[Body*4+WheelNum];
					carWheel[i].transform.localScale = (carWheel[i].transform.localScale*scale);
				}
				Debug.Log(carWheel[1].spriteName);
			}
		}
	}
}
