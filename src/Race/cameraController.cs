/*
 * Each frame puts the camera 2.65 right of and 2 above the target, at a fixed z of -20.
 */
using UnityEngine;

[System.Serializable]
public class cameraController : MonoBehaviour {
	//The target the camera follows
	public GameObject target;
	public virtual void Update (){
		gameObject.transform.position = new Vector3(target.transform.position.x + 2.65f,target.transform.position.y + 2,-20);
	}
}
