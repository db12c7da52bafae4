/*
 * Reacts to what enters this object's trigger. Ragdoll bone bodies with one of the listed Bip01
 * names are handed to physics and lightened by level_Bum, once per body. Objects named sang or
 * sang(Clone) are counted into MyMission.numberOfMummy, have their collider switched off and have
 * their running animation stopped.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class collisionjiance : MonoBehaviour {
	public virtual void Start (){}

	public Vector3 fwd = new Vector3(1,-1,0); 	

	public int level_Bum;

	public string[] keyArr;

	private HashSet<Rigidbody> limp = new HashSet<Rigidbody>();

	public virtual void OnTriggerEnter (Collider other){
		
		if (other.gameObject.name == "Bip01 Pelvis" || other.gameObject.name == "Bip01 L Thigh" || other.gameObject.name == "Bip01 R Thigh" ||
			other.gameObject.name == "Bip01 L Calf" || other.gameObject.name == "Bip01 R Calf" || other.gameObject.name == "Bip01 Neck" ||
		    other.gameObject.name == "Bip01 L UpperArm" || other.gameObject.name == "Bip01 R UpperArm" || other.gameObject.name == "Bip01 L Forearm" ||
		    other.gameObject.name == "Bip01 R Forearm" || other.gameObject.name == "Bip01 Head"){
				// HashSet.Add returns false for a body already handled, so a bone that touches the
				// trigger again is left as it is.
				if (!limp.Add(other.rigidbody)) return;
	            other.gameObject.rigidbody.isKinematic = false;
				// Each level_Bum step takes a fifth off the mass: level 2 leaves 0.6 of it, level
				// 0 leaves it unchanged.
				other.gameObject.rigidbody.mass = other.gameObject.rigidbody.mass * (1- level_Bum*0.2f);
		}


		
		if (other.gameObject.name == "sang" || other.gameObject.name == "sang(Clone)"){

			MyMission.numberOfMummy = MyMission.numberOfMummy + 1;
			
			// A disabled collider raises no further trigger events, so the same sang is not
			// counted again from this contact.
			other.enabled = false;
			other.isTrigger = true;
			if(other.gameObject.GetComponent("Animation") != null)
			{
			
				if( other.animation.isPlaying )
				{
				
			
					other.animation.Stop();
				}
			}
		}
}
}
