/*
 * Runs timed camera effects on cameraAct. Each ActionCamera entry gets its own coroutine that
 * waits cameraTimer and then applies an effect: code 1 for blur, 2 for grayscale or 3 for a screen
 * overlay ramp. Blur and grayscale switch off cameraOverTimer seconds later. Other codes do
 * nothing. All entries share the same effect components, so overlapping entries overwrite each
 * other's settings.
 */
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
	IEnumerator Management(int index){
		yield return new WaitForSeconds(actionCamera[index].cameraTimer);
		if (actionCamera[index].cameraEffects==1){
			// minMax is truncated to a whole blur iteration count, so 2.9 becomes 2.
			BlurEffect(true,(int)actionCamera[index].minMax);
		}
		if (actionCamera[index].cameraEffects==2){
			GrayscaleEffect(true,actionCamera[index].minMax);
		}
		if (actionCamera[index].cameraEffects==3){
			StartCoroutine(ScreenOverlayEffect(actionCamera[index].minMax,actionCamera[index].cameraOverTimer));
		}
		// The off-timer starts only after the effect begins, at cameraTimer + cameraOverTimer.
		StartCoroutine(ManagementSoso(index));
	}
	IEnumerator ManagementSoso(int index){
		yield return new WaitForSeconds(actionCamera[index].cameraOverTimer);
		// Effect 3 has no off step and keeps its final intensity.
		if (actionCamera[index].cameraEffects==1){
			BlurEffect(false,0);
		}
		if (actionCamera[index].cameraEffects==2){
			GrayscaleEffect(false,0);
		}
	}
	void GrayscaleEffect(bool on,float rampOffset){
		cameraAct.GetComponent<GrayscaleEffect>().enabled = on;
		cameraAct.GetComponent<GrayscaleEffect>().rampOffset = rampOffset;
	}
	void BlurEffect(bool on,int iterations){
		cameraAct.GetComponent<BlurEffect>().enabled = on;
		cameraAct.GetComponent<BlurEffect>().iterations = iterations;
	}
	/// <summary>
	/// The waits add up. With glowTimer 10, intensity reaches 30% at 3s, 60% at 9s and full at 19s.
	/// </summary>
	IEnumerator ScreenOverlayEffect(float intensity,float glowTimer){
		yield return new WaitForSeconds(glowTimer*0.3f);
		cameraAct.GetComponent<ScreenOverlay>().intensity = intensity*0.3f;
		yield return new WaitForSeconds(glowTimer*0.6f);
		cameraAct.GetComponent<ScreenOverlay>().intensity = intensity*0.6f;
		yield return new WaitForSeconds(glowTimer);
		cameraAct.GetComponent<ScreenOverlay>().intensity = intensity;
	}
	[System.Serializable]
	public class ActionCamera{
		public float cameraTimer;
		public float cameraOverTimer;		//这是新添加
		public int cameraEffects;
		public float minMax;
	}
}
