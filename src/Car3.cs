/*
 * A plain stand-in for the vehicle's driving script, which is not among these scripts and is not rebuilt.
 * It holds only what the game's scripts read (thePetrol, theAccelarateOil, violentTimeLimit), and
 * initGraphic sets the car up from the properties that DataInGame worked out into aa.tempArr. Driving,
 * using up petrol and boost, the HUD's shared values (aa.zhizhen, aa.sliderValue, aa.statistics) and the
 * race's end (_Flipper.dataTotols, _Flipper.Pause) are that script's part.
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
