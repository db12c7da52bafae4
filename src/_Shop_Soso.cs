/*
 * Shop screen that keeps per-item counts in itemAllInt, keyed by itemAllname, and mirrors three of
 * them into money[] and moneyLabel: index 7 as diamonds, and indexes 2 and 3 as the other two
 * currencies. Awake fills the arrays through _PlayerPrefs before copying them into money[]. Start
 * refreshes the labels and item states, and a coroutine keeps the diamond figure in step with the
 * "diamond" key. Purchases change itemAllInt, refresh the display and save the arrays back through
 * _PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class _Shop_Soso : MonoBehaviour {
    public int[] money;//用来存储玩家从page1里的Money带过来的int值，并显示给玩家（现在暂时设置为[0]:钻石，[1]:骨头，[2]:心这三个数字挨着写也是OK的）
    public UILabel[] moneyLabel;//用来显示money[]的Label。与money[]的Length要保持一致的数量。
    public GameObject[] all_Items;
    public string[] itemAllname;

    public int[] itemAllInt;

    public int matheMoney;
    public int matheSoso;
    public bool someTrue = false;//用来判断材料够不够
    public int itemsID;
    //钻石带的USD
    public GameObject[] DiamondIemt;
    public int[] DiamondUSD;

    public UILabel readThis;
    public string[] thisText;

    void Awake() {
        _PlayerPrefs.DataSetAndGetIntArray(itemAllname, itemAllInt);
        MoneyToitemAllInt();
    }

    // Use this for initialization
    void Start () {
	    Debug.Log(itemAllname[0] + "+++" + itemAllInt[0]);
        MoneySoso();
        ItemsDiaplay();
        Debug.Log(PlayerPrefs.GetInt("diamond") + "!~~~~~~");
        StartCoroutine(queryDiamond());
    }

    /// <summary>
    /// Polls every half second for the life of the component, so a diamond count changed elsewhere
    /// shows up within 0.5 s and is copied into itemAllInt[7] for the next save.
    /// </summary>
    IEnumerator queryDiamond() {
        while (true) {
            yield return new WaitForSeconds(0.5f);
            money[0] = PlayerPrefs.GetInt("diamond", 0);
            moneyLabel[0].text = money[0].ToString();
            itemAllInt[7] = money[0];
        }
    }

    public void ItemsDiaplay() {

        for (int a = 0; a <= all_Items.Length - 1; a++) {
            _EditorFind.FindUI_SS(all_Items[a],"Background").spriteName = "_UI_iCon_BackGround";
            // Items 0, 1, 4, 5 and 6 are single-purchase: once their count is above zero they show
            // SoldOut and lose their collider, so they can't be clicked again.
            if (a == 0 || a == 1 || a == 4 || a == 5 || a == 6) {
                if (itemAllInt[a] > 0) {
                    _EditorFind.FindUI_SS(all_Items[a], "SoldOut").enabled = true;
                    all_Items[a].GetComponent<BoxCollider>().enabled = false;
                }
            }
            

        }
        someTrue = false;
    }

    public void DisplayText() {
        readThis.text = thisText[itemsID];
    
    }

    private void MoneySoso() {
        money[1] = itemAllInt[2];
        money[2] = itemAllInt[3];
        itemAllInt[7] = money[0];
        for (int a = 0; a <= 2; a++) {
            moneyLabel[a].text = money[a].ToString();
        }
    }

    private void ChooesOver() {
        Debug.Log(someTrue);
        if (someTrue) {
            if (itemsID == 0 || itemsID == 1 || itemsID == 5 || itemsID == 6) {
                money[0] = matheMoney;
                itemAllInt[itemsID] = itemAllInt[itemsID] + matheSoso;
                ItemsDiaplay();
                MoneySoso();
            } else if (itemsID == 2 || itemsID == 3) {
                money[0] = matheMoney;
                itemAllInt[itemsID] = itemAllInt[itemsID] + matheSoso;
                // Items 2 and 3 are capped at 99; for example 95 plus 10 is stored as 99. In that
                // case MoneySoso is skipped, so the labels keep their old values until the next
                // refresh.
                if (itemAllInt[itemsID] > 99) {
                    itemAllInt[itemsID] = 99;
                    ItemsDiaplay();
                } else {
                    ItemsDiaplay();
                    MoneySoso();
                }
            }
        }
        if (!someTrue) {
            Debug.Log("1111");
        }
        _PlayerPrefs.DataSetInt(itemAllname, itemAllInt);
    }

    public void backToSelectCar() {
        _PlayerPrefs.DataSetInt(itemAllname, itemAllInt);
        Application.LoadLevel("_UI_SelectCar");
    }
    public void MoneyToitemAllInt() {
        money[0] = itemAllInt[7];
        money[1]= itemAllInt[2];
        money[2]=itemAllInt[3];
    }

    private void Purchase(int a) {
        Debug.Log("caocaocaocaocao: "+a);
        itemAllInt[a] = itemAllInt[a] + 1;
        if (a == 2 || a == 3) {
            // Items 2 and 3 map to labels 1 and 2, matching MoneySoso, so only that one label is
            // updated.
            moneyLabel[a - 1].text = itemAllInt[a].ToString();
        } else {
            ItemsDiaplay();
            MoneySoso();
        }
        _PlayerPrefs.DataSetInt(itemAllname, itemAllInt);
    }

}
