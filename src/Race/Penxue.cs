/*
 * Throws three blood drops from the first bloods prefab when a joint on this object breaks, and at
 * a break force of exactly 10 saves two PlayerPrefs flags.
 */
using UnityEngine;

[System.Serializable]
public class Penxue : MonoBehaviour {
	//the blood drops, each carrying dieawayBlood
	public GameObject[] bloods;

	public virtual void OnJointBreak (float breakForce)
	{
		Vector3 position = transform.position;
		position.z = transform.position.z - 3;

		// Integer Random.Range excludes its maximum, so y is -1 or 0 and z runs 0 to 14.
		Vector3 direction = new Vector3 (2, Random.Range (-1, 1), Random.Range (0, 15));
		bloodThrower (0, direction, position);
		
		Vector3 direction2 = new Vector3 (2, Random.Range (1, 5), 2);
		
		
		bloodThrower (0, direction2, position);
		
		Vector3 direction3 = new Vector3 (0, Random.Range (1, 2), 2);
		
		bloodThrower (0, direction3, position);
		if(breakForce == 10)
		{
			PlayerPrefs.SetString("violentblood","true");
			PlayerPrefs.SetString("violentspeed","true");
			
		}
	}

	
	
	
	
	public virtual void bloodThrower (int number, Vector3 direction, Vector3 position){
		// bloods must be non-empty and its prefab must carry a Rigidbody for the velocity
		// assignment.
		GameObject blood = (GameObject)Instantiate(bloods[number], position, Quaternion.identity);
		blood.rigidbody.velocity = direction;
	}
}
