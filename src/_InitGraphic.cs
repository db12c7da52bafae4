/*
 * Polls a shared flag each frame, runs the car's graphics setup once, clears the flag and destroys
 * itself.
 */
using UnityEngine;

public class _InitGraphic : MonoBehaviour {
public Car3 car;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame

	void Update () {

		if(aa.tagOfGraphic)
		{
			car.initGraphic();
			aa.tagOfGraphic=false;
			Destroy(this);

		}
	}
}
