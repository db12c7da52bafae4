/*
 * Destroys the object after a countdown in whole-second steps; from 1.9 it waits twice (0.9, then
 * -0.1), so about 2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class dieawayMummy : MonoBehaviour {
    public float time = 1.9f;
    public virtual void  Start (){
        StartCoroutine(die());
    }

    public virtual IEnumerator die (){
        while (time > 0) {
            yield return new WaitForSeconds(1);
            time -= 1;
        }
        Destroy(gameObject);
    }
}
