/*
 * Adds diamonds earned through YouMi to the saved balance in the same way as the DianRu listener.
 * It keeps its own "youmiDiamond" record of the last reported total, so each report adds only the
 * difference since the previous one. Which data holder receives the new balance depends on
 * sceneName.
 */
using UnityEngine;

public class YouMiListenner : MonoBehaviour
{
	public string sceneName;
	public _Shop_Soso dataInShop;
	public _Data dataInData;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		
	}
	/// <summary>
	/// The argument is the reported total as text; text that is not a whole number makes int.Parse
	/// throw.
	/// </summary>
	public void getYouMiPoints (string points)
	{
		Debug.Log(points);
		if ("_UI_Shop" == sceneName) {		
		int getYouMiPoints = int.Parse (points);
			Debug.Log("" + getYouMiPoints);	
			// Example: balance 40, report "7", stored 3 gives 40 + 7 - 3 = 44, and 7 is then
			// stored. The shop keeps the balance in itemAllInt[7] and mirrors it in money[0] and
			// its label.
			int totalPoints = dataInShop.itemAllInt [7] + int.Parse (points) - PlayerPrefs.GetInt ("youmiDiamond", 0);
			Debug.Log (totalPoints + "ddddddddiamond");
			PlayerPrefs.SetInt ("diamond", totalPoints);
			dataInShop.itemAllInt [7] = totalPoints;	
			dataInShop.money [0] = totalPoints;
			dataInShop.moneyLabel [0].text = totalPoints.ToString ();				
			PlayerPrefs.SetInt ("youmiDiamond", getYouMiPoints);
			Debug.Log ("aaa"+totalPoints);
		} else if ("_UI_Modified" == sceneName || "_UI_SelectCar" == sceneName) {
			int getYouMiPoints = int.Parse (points);
			Debug.Log("" + getYouMiPoints);	
			int totalPoints = dataInData.getInt [1] + int.Parse (points) - PlayerPrefs.GetInt ("youmiDiamond", 0);
			Debug.Log (totalPoints + "ddddddddiamond");
			PlayerPrefs.SetInt ("diamond", totalPoints);		
			dataInData.getInt [1] = totalPoints;						
			dataInData.getTarge [1].text = totalPoints.ToString ();	
			PlayerPrefs.SetInt ("youmiDiamond", getYouMiPoints);
		}else {
			// Scenes other than the three named hand the total to _PlayerPrefs.setCurrentValues
			// under "diamond".
			int getYouMiPoints = int.Parse (points);
			Debug.Log("" + getYouMiPoints);	
			int totalPoints = dataInData.getInt [1] + int.Parse (points) - PlayerPrefs.GetInt ("youmiDiamond", 0);
			Debug.Log (totalPoints + "ddddddddiamond");
			PlayerPrefs.SetInt ("diamond", totalPoints);		
			_PlayerPrefs.setCurrentValues (dataInData.getIntName, dataInData.getInt, "diamond", totalPoints);						
			PlayerPrefs.SetInt ("youmiDiamond", getYouMiPoints);
		}
	}

}
