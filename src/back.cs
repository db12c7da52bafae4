using UnityEngine;

public class back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void backed(){
		Application.LoadLevel ("UI_EditCar_3");
	}
}
