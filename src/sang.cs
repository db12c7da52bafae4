/*
 * On wake, multiplies each child Rigidbody's mass by the saved massofmummy factor, which defaults
 * to 0.
 */
using UnityEngine;

public class sang : MonoBehaviour {
	Rigidbody[] mummyArr;
	float mass;

	void Awake(){
	mass=PlayerPrefs.GetFloat("massofmummy",0);
	mummyArr=gameObject.GetComponentsInChildren<Rigidbody>();
	for(int i=0;i<=mummyArr.Length-1;i++){
		mummyArr[i].mass*=mass;
		}

	}

	void Update () {}
}
