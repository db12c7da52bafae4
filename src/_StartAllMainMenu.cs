/*
 * Slides four objects in one after another: every waitTime seconds, the next of go[0] to go[3]
 * tweens over goTime by posMisstion from its current local position. With waitTime 0.5, the tweens
 * start at 0.5, 1.0, 1.5 and 2.0 s, and go[4]'s collider is disabled at 2.5 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class _StartAllMainMenu : MonoBehaviour {
   
    public Vector3 posMisstion;
    public Vector3 posStore;
    public float waitTime;
    public float goTime;
    public GameObject[] go;//The UILabels which we are going to tween
    public bool cannot = true;
	// Use this for initialization
	void Start () {
        StartCoroutine(StartMenu());
	}
	
    IEnumerator StartMenu() {
        yield return new WaitForSeconds(waitTime); 
        TweenPosition.Begin(go[0], goTime,go[0].transform.localPosition+posMisstion);
        yield return new WaitForSeconds(waitTime); Debug.Log("qqqq" + Time.time);
        TweenPosition.Begin(go[1], goTime, go[1].transform.localPosition + posMisstion);
        yield return new WaitForSeconds(waitTime); Debug.Log("qrrr" + Time.time);
        TweenPosition.Begin(go[2], goTime, go[2].transform.localPosition + posMisstion);
        yield return new WaitForSeconds(waitTime);
        TweenPosition.Begin(go[3], goTime, go[3].transform.localPosition + posMisstion);
        yield return new WaitForSeconds(waitTime); 
        go[4].GetComponent<BoxCollider>().enabled = false;
    }
}
