using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class _Animotion_Camera : MonoBehaviour {
	public GameObject cameraAct;
	public ActionCamera[] actionCamera;
	
	void Awake(){
		for (int i=0;i<=actionCamera.Length-1;i++){
			StartCoroutine(Management(i));
		}
	}
	IEnumerator Management(int _int){
		yield return new WaitForSeconds(actionCamera[_int].cameraTimer);
		if (actionCamera[_int].cameraEffects==1){
			BlurEffect(true,(int)actionCamera[_int].minMax);
		}
		if (actionCamera[_int].cameraEffects==2){
			GrayscaleEffect(true,actionCamera[_int].minMax);
		}
		if (actionCamera[_int].cameraEffects==3){
			StartCoroutine(ScreenOverlayEffect(actionCamera[_int].minMax,actionCamera[_int].cameraOverTimer));
		}
		StartCoroutine(ManagementSoso(_int));
	}
	IEnumerator ManagementSoso(int _int){
		yield return new WaitForSeconds(actionCamera[_int].cameraOverTimer);
		if (actionCamera[_int].cameraEffects==1){
			BlurEffect(false,0);
		}
		if (actionCamera[_int].cameraEffects==2){
			GrayscaleEffect(false,0);
		}
	}
	void GrayscaleEffect(bool cannot,float SomeInt){
		cameraAct.GetComponent<GrayscaleEffect>().enabled = cannot;
		cameraAct.GetComponent<GrayscaleEffect>().rampOffset = SomeInt;
	}
	void BlurEffect(bool cannot,int SomeInt){
		cameraAct.GetComponent<BlurEffect>().enabled = cannot;
		cameraAct.GetComponent<BlurEffect>().iterations = SomeInt;
	}
	IEnumerator ScreenOverlayEffect(float a,float glowTimer){
		yield return new WaitForSeconds(glowTimer*0.3f);
		cameraAct.GetComponent<ScreenOverlay>().intensity = a*0.3f;
		yield return new WaitForSeconds(glowTimer*0.6f);
		cameraAct.GetComponent<ScreenOverlay>().intensity = a*0.6f;
		yield return new WaitForSeconds(glowTimer);
		cameraAct.GetComponent<ScreenOverlay>().intensity = a;
	}
	[System.Serializable]
	public class ActionCamera{
		public float cameraTimer;
		public float cameraOverTimer;		//这是新添加
		public int cameraEffects;
		public float minMax;
	}
}
