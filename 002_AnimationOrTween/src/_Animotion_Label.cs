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
	IEnumerator ActionLabelText(int thisArr){
		yield return new WaitForSeconds(actionLabel[thisArr].actionLabelTime);
		uiLabel.text = actionLabel[thisArr].actionLabel;
		StartCoroutine(ActionLabelOverTime(thisArr));
	}
	IEnumerator ActionLabelOverTime(int thisArr){
		yield return new WaitForSeconds(actionLabel[thisArr].maintainTime);
		uiLabel.text = " ";
		Debug.Log(actionLabel[thisArr].maintainTime);
	}

	[System.Serializable]
	public class ActionLabel{
		public float actionLabelTime;
		public string actionLabel;
		public float maintainTime;
	}
}
