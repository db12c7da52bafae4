/*
 * Sets DataInGame.violentSpeed for half a second when this car hits a listed ragdoll bone at world
 * x speed of 5 or more while Car3's violentTimeLimit is at or below 0.
 */
using UnityEngine;
using System.Collections;

public class violentCrash : MonoBehaviour {

void OnCollisionEnter(Collision other){
if(other.gameObject.name=="Bip01 Pelvis"||other.gameObject.name=="Bip01 L Thigh"||other.gameObject.name=="Bip01 R Thigh"||other.gameObject.name=="Bip01 L Calf"||other.gameObject.name=="Bip01 R Calf"||other.gameObject.name=="Bip01 Spine"||other.gameObject.name=="Bip01 L UpperArm"||other.gameObject.name=="Bip01 R UpperArm"||other.gameObject.name=="Bip01 L Forearm"||other.gameObject.name=="Bip01 R Forearm"||other.gameObject.name=="Bip01 Head"){
	if(gameObject.rigidbody.velocity.x>=5&&gameObject.GetComponent<Car3>().violentTimeLimit<=0){
	DataInGame.violentSpeed=true;
	StartCoroutine(timeLimit(0.5f));
	}
	
	}
}

/// <summary>
/// Each qualifying hit starts its own timer, so an earlier timer can clear the flag before a later
/// hit's half second ends.
/// </summary>
IEnumerator timeLimit(float time){
yield return new WaitForSeconds(time);
DataInGame.violentSpeed=false;
}
}
