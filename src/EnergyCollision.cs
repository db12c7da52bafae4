/*
 * When an object named Body enters this trigger, it destroys the pickup, adds one energy and shows
 * the total on LabelForEnergy.
 */
using UnityEngine;

public class EnergyCollision : MonoBehaviour {

	void OnTriggerEnter(Collider collider){
		Debug.Log(collider.gameObject.name);
		if (collider.gameObject.name=="Body"){
			Destroy(this.gameObject);
			MyMission.numberOfEnergy += 1;
			GameObject.Find("LabelForEnergy").GetComponent<UILabel>().text = MyMission.numberOfEnergy+string.Empty;
		}
	}
}
