/*
 * Holds a screen's save values as ints paired with _PlayerPrefs.keyArr, plus staged balances in
 * Mathe. In story mode Awake loads saved values over the defaults. On day 0 with vehicle 3 in the
 * universe stage of the car-select scene, it also clears that vehicle's parts. Money stages a
 * balance, MoneyOver commits it, SetInt changes one slot in memory, and SetIntAll saves every slot
 * in story mode.
 */
using System.Collections;
using UnityEngine;

public class _Data : MonoBehaviour
{
	public int mode;

	public string[] getIntName;

    public string scenes;

	public int[] getInt;

	public UILabel[] getTarge = new UILabel[1];

	public int[] Mathe;

    private void Awake()
    {
        getIntName = _PlayerPrefs.keyArr;

        if (MyMission.matchMode == MyMission.story)
        {
            _PlayerPrefs.DataSetAndGetIntArray(getIntName, getInt);

            Debug.Log("~~~~~~~~~~~~~~~~~~~~~~::::  " + aa.currentDay + ", " + getInt[20] + ", " + tempScheduleForStory.matchScenes);
            if (aa.currentDay == 0 && getInt[20] == 3 && tempScheduleForStory.matchScenes == tempScheduleForStory.universe && scenes == "_UI_SelectCar")
            {
                _PlayerPrefs.DataDeleteIntForStoryInUniverse(getIntName, getInt);
                Debug.Log("~~~~~~~~~~~~~~~~~~~~~~::::  " + aa.currentDay + ", " + getInt[20] + ", " + tempScheduleForStory.matchScenes + "," + PlayerPrefs.GetInt("bumperVehicle3"));
            }
            mode = MyMission.matchMode;                       
        }
    }

    private void Start()
    {
		Debug.Log("1111111111111");
		base.StartCoroutine(this.replaceUpdate());
	}

	private IEnumerator replaceUpdate()
	{
		yield return new WaitForSeconds(0.5f);
		// After half a second, label a shows slot a, so label 0 shows money and label 1 diamonds;
		// getInt must be at least as long as getTarge.
		if (this.getTarge.Length >= 2 && this.getInt != null)
		{
			int a = 0;
			while (a <= this.getTarge.Length - 1)
			{
				this.getTarge[a].text = this.getInt[a].ToString();
				a++;
			}
			Debug.Log(this.getTarge.Length + ", " + this.getInt.Length + "!!!!!");
		}
	}

	public void Money(int Money, int a)
	{
        // The result goes only into Mathe; getInt keeps the old balance until MoneyOver.
        this.Mathe[a] = _PlayerPrefs.DataMoneyMathe(this.getInt[a], Money);
	}

	public void MoneyOver(int a)
	{
		this.getInt[a] = this.Mathe[a];
		this.getTarge[a].text = this.getInt[a].ToString();
	}

	public void SetIntAll()
	{
        if (MyMission.matchMode == MyMission.story)
        {
            for (int a = 0; a <= this.getInt.Length - 1; a++)
            {
                PlayerPrefs.SetInt(this.getIntName[a], this.getInt[a]);
            }
        }
    }

	public void SetInt(int a, int b)
	{
		this.getInt[a] = b;
	}
}
