/*
 * The vehicle: its petrol, its acceleration fuel and the time left before another violent hit counts.
 * initGraphic sets it up from the properties that DataInGame worked out into aa.tempArr.
 */
using UnityEngine;

public class Car3 : MonoBehaviour {
	public float thePetrol;
	public float theAccelarateOil;
	public float violentTimeLimit;

	//伤害 耐久 重量 燃油消耗 燃料值
	public void initGraphic(){
		rigidbody.mass = aa.tempArr[2];
		thePetrol = aa.tempArr[4];
	}
}
