/*
 * Loads the chooseCar scene whenever the xuanche method is called by name.
 */
using UnityEngine;

//主界面按钮跳转到选车界面
//之所以分开，是以后好根据剧本拓展
public class fromMainToxuanche : MonoBehaviour {

void xuanche(){
	Application.LoadLevel("chooseCar");
	}
}
