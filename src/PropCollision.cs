/*
 * When an object named Body enters the trigger, it destroys this pickup and adds one prop.
 */
using UnityEngine;

public class PropCollision : MonoBehaviour {
	
	void OnTriggerEnter(Collider collider){
		Debug.Log(collider.gameObject.name);
		if (collider.gameObject.name=="Body"){
			Destroy(this.gameObject);
			MyMission.numberOfProp+=1;
		}
	}
}
