/*
 * Builds the car's property values on wake. It reads key and value arrays from the sibling _Data
 * component, passes them through _PlayerPrefs in story mode, and looks up the "Vehicle" entry.
 * That entry goes to _EditorMethod.calculateOfProperty with the base table and the per-part
 * arrays. The result is published on aa and its flag is set.
 */
using UnityEngine;

public class DataInGame : MonoBehaviour {
	public string[] keyArr;
	public int[] valueArr;
	public static bool violentSpeed;
	public static bool violentBlood;
	public float[] wheels = new float[5]{0,0,0,0,0};
	public float[] engine = new float[5]{0,0,0,0,0};
	public float[] transmission = new float[5]{0,0,0,0,0};
	public float[] bumper = new float[5]{0,0,0,0,0};
	public float[] propeller = new float[5]{0,0,0,0,0};
	public float[] fuelTank = new float[5]{0,0,0,0,0};
	public float[] result;
	/// <summary>
	/// Five base rows with five columns each, ordered as the header comment below.
	/// </summary>
	public float[][] self = new float[][]{
		//伤害 耐久 重量 燃油消耗 燃料值
		new float[]{1000,10,10,1,0},//出租车
		new float[]{1000,12,15,1,0},//警车
		new float[]{1000,16,20,1,0},//拖拉机
		new float[]{5000,42,12,1,0},//食品车      血42
		new float[]{1000,25, 20,1,0},//救护车
	};
	
	void Awake(){
		keyArr = GetComponent<_Data>().getIntName;
		valueArr = GetComponent<_Data>().getInt;
		if (MyMission.matchMode==MyMission.story){
			_PlayerPrefs.DataSetAndGetIntArray(keyArr,valueArr);
		}
		int vehicle = _PlayerPrefs.getValueFromKey(keyArr,valueArr,"Vehicle");
		Debug.Log(valueArr[10]+string.Empty);
		//返回结果，将其储存起来 其他脚本更新用
		result = _EditorMethod.calculateOfProperty(vehicle,valueArr,self,wheels,engine,transmission,bumper,propeller,fuelTank);
		aa.tempArr = result;
		aa.tagOfGraphic = true;//状态改变
	}
	
	void Update () {
	
	}
}
