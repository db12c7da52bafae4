/*
 * Shows timed captions on a single label. Each entry sets its text actionLabelTime seconds after
 * Start and blanks it maintainTime seconds later.
 */
using UnityEngine;
using System.Collections;

public class _Animotion_Label : MonoBehaviour {
	public UILabel uiLabel;

	public ActionLabel[] actionLabel;

	void Start(){
		for (int i=0;i<=actionLabel.Length-1;i++){
			StartCoroutine(ActionLabelText(i));
		}
	}
	IEnumerator ActionLabelText(int index){
		yield return new WaitForSeconds(actionLabel[index].actionLabelTime);
		uiLabel.text = actionLabel[index].actionLabel;
		StartCoroutine(ActionLabelOverTime(index));
	}
	IEnumerator ActionLabelOverTime(int index){
		yield return new WaitForSeconds(actionLabel[index].maintainTime);
		// Clearing writes a space, so an earlier entry's clear can blank a later entry's text if
		// their times overlap.
		uiLabel.text = " ";
		Debug.Log(actionLabel[index].maintainTime);
	}

	[System.Serializable]
	public class ActionLabel{
		public float actionLabelTime;
		public string actionLabel;
		public float maintainTime;
	}
}
