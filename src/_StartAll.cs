/*
 * Times the start screen's reveal with parallel coroutines and handles the taps that skip ahead or
 * leave the screen. With startTimer 0, the go[8] collider and go[7] label turn on at 1.5 s, blur
 * and vignetting strengthen at 4 s, go[6] appears at 6 s, and the go[5] collider activates at 7 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class _StartAll : MonoBehaviour {
    public Camera cameraAll;
    public Vector3 posMisstion;
    public Vector3 posStore;
    public float waitTime;
    public float goTime;
    public GameObject[] go;
    /// <summary>
    /// Static, so every instance shares one value, which offsets every timer except WakeUp4's fixed
    /// 1.5 s.
    /// </summary>
    public static float startTimer;
    public bool cannot = true;


    // Use this for initialization
    void Start () {
        StartCoroutine(WakeUp());
	}
	
    IEnumerator WakeUp() {
        StartCoroutine(WakeUp2());
        StartCoroutine(WakeUp3());
        StartCoroutine(WakeUp4());
        yield return new WaitForSeconds(startTimer+6f);
        go[6].SetActiveRecursively(true);
    }
    IEnumerator WakeUp2() {
        yield return new WaitForSeconds(startTimer + 4f);
        cameraAll.GetComponent<BlurEffect>().iterations=5;
        cameraAll.GetComponent<Vignetting>().intensity=15;
        Debug.Log("222");
    }
    IEnumerator WakeUp3() {
        yield return new WaitForSeconds(startTimer + 7f);
        Debug.Log(startTimer);
        go[5].GetComponent<BoxCollider>().enabled = true;
    }
    IEnumerator WakeUp4() {
        yield return new WaitForSeconds(1.5f);
        go[8].GetComponent<BoxCollider>().enabled = true;
        go[7].GetComponent<UILabel>().enabled = true;
    }
    void StartWakeUP() {
        // The cannot flag lets the scene change run once, even if the handler fires repeatedly.
        if (cannot) {
            cannot = false; 
            GameObject.Find(go[6].name + "Sprite (StartUI)").GetComponent<UISprite>().enabled = false;
            GameObject.Find(go[6].name + "Sprite (StartUI2)").GetComponent<UISprite>().enabled = false;
            Debug.Log("QQQQQ");
            GameObject renrenObject = GameObject.FindGameObjectWithTag("renren");
            if (renrenObject != null)
            {
                Destroy(renrenObject);
            }
            Application.LoadLevel("_UI_Main");
        }
    }
    /// <summary>
    /// Jumps straight to the state the timers would reach, with go[6] shown and go[5] clickable,
    /// and turns off the go[7] and go[9] labels and the go[8] collider.
    /// </summary>
    void StartWakeUP2(){
        go[8].GetComponent<BoxCollider>().enabled=false;
        go[9].GetComponent<UILabel>().enabled=false;
        go[6].SetActiveRecursively(true);
        go[5].GetComponent<BoxCollider>().enabled=true;
        go[7].GetComponent<UILabel>().enabled=false;
    }
}
