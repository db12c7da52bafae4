/*
 * Destroys the object once it has lived 2 seconds, as integer Random.Range(1,2) always returns 1.
 */
using UnityEngine;

[System.Serializable]
public class dieawayBlood : MonoBehaviour {
	public float time;
	public virtual void Update (){
		time += Time.deltaTime;
		if (time>=Random.Range(1,2) + 1) {
			Destroy(gameObject);
		}
	}
}
