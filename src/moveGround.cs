using UnityEngine;

public class moveGround : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.position.y > -1.3f) {
			gameObject.transform.Translate(0, - Time.deltaTime * 0.3f, 0); 			
		}
	
	}
}
