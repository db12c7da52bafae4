using UnityEngine;
using System.Collections;

public class _RotateInChooseCard : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine (time ());
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation=Quaternion.Lerp (transform.rotation,GameObject.Find ("GameObject").transform.rotation,2.0f*Time.deltaTime);
	}
	IEnumerator time(){
		yield return new WaitForSeconds (10.0f);
		Destroy (this);
	}
}
