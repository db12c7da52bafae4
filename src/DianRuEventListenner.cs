/*
 * Adds newly earned DianRu diamonds to the player's saved diamond balance when the native side
 * reports a point total. The balance is then pushed into whichever data holder the current scene,
 * named in sceneName, uses. The reported figure is treated as a running total: the last one seen
 * is kept under "dianruDiamond", and only the increase since then is added.
 */
using UnityEngine;

public class DianRuEventListenner : MonoBehaviour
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
	/// A report of "-1" changes nothing, and text that is not a whole number makes int.Parse throw
	/// before anything is saved.
	/// </summary>
	public void getDianRuPoints(string points)
	{
		Debug.Log(points);
		if ("-1" != points) {
			if ("_UI_Shop" == sceneName) {		
				int getDianRuPoints = int.Parse (points);
				Debug.Log("" + getDianRuPoints);	
				// Example: balance 50, report "30", stored 20 gives 50 + 30 - 20 = 60, and 30 is
				// then stored. The old stored value has to be read here, before the write below
				// replaces it, or the increase would always come out as zero.
				int totalPoints = dataInShop.itemAllInt [7] + int.Parse (points) - PlayerPrefs.GetInt ("dianruDiamond", 0);
				Debug.Log (totalPoints + "ddddddddiamond");
				PlayerPrefs.SetInt ("diamond", totalPoints);
				dataInShop.itemAllInt [7] = totalPoints;				
				dataInShop.money [0] = totalPoints;
				dataInShop.moneyLabel [0].text = totalPoints.ToString ();		
				PlayerPrefs.SetInt ("dianruDiamond", getDianRuPoints);
				Debug.Log ("aaa"+totalPoints);
			} else if ("_UI_Modified" == sceneName || "_UI_SelectCar" == sceneName) {
				// The modify and car-select scenes keep the balance in getInt[1] and show it on
				// getTarge[1].
				int getDianRuPoints = int.Parse (points);
				Debug.Log("" + getDianRuPoints);	
				int totalPoints = dataInData.getInt [1] + int.Parse (points) - PlayerPrefs.GetInt ("dianruDiamond", 0);
				Debug.Log (totalPoints + "ddddddddiamond");
				PlayerPrefs.SetInt ("diamond", totalPoints);		
				dataInData.getInt [1] = totalPoints;						
				dataInData.getTarge [1].text = totalPoints.ToString ();	
				PlayerPrefs.SetInt ("dianruDiamond", getDianRuPoints);
			}else {
				// Any other scene hands the new total to _PlayerPrefs.setCurrentValues under the
				// "diamond" name instead of writing getInt[1] directly.
				int getDianRuPoints = int.Parse (points);
				Debug.Log("" + getDianRuPoints);	
				int totalPoints = dataInData.getInt [1] + int.Parse (points) - PlayerPrefs.GetInt ("dianruDiamond", 0);
				Debug.Log (totalPoints + "ddddddddiamond");
				PlayerPrefs.SetInt ("diamond", totalPoints);		
				_PlayerPrefs.setCurrentValues (dataInData.getIntName, dataInData.getInt, "diamond", totalPoints);						
				PlayerPrefs.SetInt ("dianruDiamond", getDianRuPoints);
			}
		}
	}

}
