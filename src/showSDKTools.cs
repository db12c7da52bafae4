/*
 * Only holds inspector references to an SDK panel, its buttons, a scene name and two data
 * components.
 */
using UnityEngine;

public class showSDKTools : MonoBehaviour {

	public GameObject uiSdkUI;
	public GameObject[] DRButton;
	public GameObject LMButton;
	public GameObject YMButton;
	public GameObject closeButton;
	public string sceneName;
	public _Data dataInData;
	public _Shop_Soso dataInShopSOSO;
	
}
