using UnityEngine;

public class _Main_To : MonoBehaviour {
    public string[] keyArr ;
    public int[] valueArr ;
    public void goToSelectCar()
    {
        keyArr =  GetComponent<_Data>().getIntName;
        valueArr = GetComponent<_Data>().getInt;


        if (MyMission.matchMode == MyMission.story )
        {
            _PlayerPrefs.DataSetInt(keyArr, GetComponent<_Data>().getInt);
        }//if not chose story and mission to play, just do not do this

        if (MyMission.matchMode == MyMission.mission )
        {
            _PlayerPrefs.DataSetIntForMission(keyArr, GetComponent<_Data>().getInt,MyMission.numberOfCurrentMission);
        }//for mission data


        Application.LoadLevel("_UI_SelectCar");
    }
	void Start () {
	}
	
}
