/*
 * When a body part of a character leaves this trigger, the part is made physical and heavier and
 * its joint weaker, by a bumper level that is looked up again on every exit. When an object named
 * sang leaves, a mission counter rises and its collider is turned off. If it also has an
 * Animation, that animation is stopped and its rigidbodies are set loose.
 */
using UnityEngine;
using System.Collections.Generic;

public class collisionJiance : MonoBehaviour {

    public Rigidbody[] rids;
    public int level_Bum;
    private string[] keyArr;
    private int[] valueArr;
    /// <summary>
    /// Rigidbodies already let go: a part that leaves the trigger again is skipped, so its mass is
    /// not multiplied twice.
    /// </summary>
    private HashSet<Rigidbody> limp = new HashSet<Rigidbody>();

    public AudioClip scream;
    public AudioClip soundOfCollision;
    public GameObject bumper;
    private Vector3 trans;
    public Vector3 fwd = new Vector3(1,-1,0);

    void Start()
    {

        keyArr = GameObject.Find("Data").GetComponent<_Data>().getIntName;
        valueArr = GameObject.Find("Data").GetComponent<_Data>().getInt;
    }

    void OnTriggerExit(Collider other)
    {
        // The key is bumperVehicle followed by valueArr[20].
        level_Bum = _PlayerPrefs.getValueFromKey(keyArr, valueArr, "bumperVehicle" + valueArr[20]);

		if (other.gameObject.name == "Bip01 Pelvis" || other.gameObject.name == "Bip01 L Thigh"
						|| other.gameObject.name == "Bip01 R Thigh" || other.gameObject.name == "Bip01 L Calf"
						|| other.gameObject.name == "Bip01 R Calf" || other.gameObject.name == "Bip01 Spine"
						|| other.gameObject.name == "Bip01 L UpperArm" || other.gameObject.name == "Bip01 R UpperArm"
						|| other.gameObject.name == "Bip01 L Forearm" || other.gameObject.name == "Bip01 R Forearm"
						|| other.gameObject.name == "Bip01 Head") {
			if (!limp.Add(other.rigidbody)) return;

			other.gameObject.rigidbody.isKinematic = false;
			
			// Mass is multiplied by 80 − 20 × level: ×80 at level 0, ×40 at level 2.
			other.gameObject.rigidbody.mass = other.gameObject.rigidbody.mass * (80-level_Bum*20);
			CharacterJoint joint = other.GetComponent<CharacterJoint> ();

            if (level_Bum != 0 && joint) {
                // An infinite break force stays as it is; a finite one is halved, and only when
                // the level is not 0.
                if (joint.breakForce.ToString() != "Infinity")
                {
                    joint.breakForce /= 2;
                }
            }

		}
        
		if (other.gameObject.name == "sang(Clone)" || other.gameObject.name == "sang") {

			MyMission.numberOfMummy ++;
				other.enabled = false;
				other.isTrigger = true;

				if (other.gameObject.GetComponent("Animation") != null) {
                    if (other.animation.isPlaying)
                    {
						other.animation.Stop ();
                    }
                    if ((rids = other.GetComponentsInChildren<Rigidbody>()) != null)
                    {
						foreach (Rigidbody rid in rids) {

							rid.isKinematic = false;
						}
					} else if (rids == null) {
                        UnityEngine.Debug.LogError(rids);
					}
				}

		}
    }
}
