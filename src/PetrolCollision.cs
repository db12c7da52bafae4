/*
 * When an object named Body enters this trigger, it destroys the pickup, adds one petrol and shows
 * the total on LabelForPetrol.
 */
using UnityEngine;

public class PetrolCollision : MonoBehaviour {

	void OnTriggerEnter(Collider collider){
		Debug.Log(collider.gameObject.name);
		if (collider.gameObject.name=="Body"){
			Destroy(this.gameObject);
			MyMission.numberOfPetrol += 1;
			GameObject.Find("LabelForPetrol").GetComponent<UILabel>().text = MyMission.numberOfPetrol+string.Empty;
		}
	}
}
