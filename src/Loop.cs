/*
 * Sets the attached Animation component to loop once the object starts.
 */
using UnityEngine;

public class Loop : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		gameObject.GetComponent<Animation> ().wrapMode = WrapMode.Loop;		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
