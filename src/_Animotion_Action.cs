/*
 * Plays a timed sequence of steps. Awake hides every step but the first and schedules each step at
 * the running sum of the step times. When its time comes, a step shows itself, hides the previous
 * step and starts its own delayed position tweens. toJump loads a named scene after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class _Animotion_Action : MonoBehaviour {
	public Action[] action;
	public float allTime;
	void Awake(){
		for (int i=0;i<=action.Length-1;i++){
			if (i>0){
				action[i].actNum.SetActiveRecursively(false);
			}
			// The sum includes the step's own time and starts from allTime's serialized value.
			// With times 2 and 3, step 0 fires at 2s and step 1 fires at 5s.
			allTime = allTime+action[i].time;
			StartCoroutine(ActionAct(i,allTime));
			// Only sequences with more than one step publish their total length to
			// _StartAll.startTimer.
			if (i>0&&i==action.Length-1){
				_StartAll.startTimer = allTime;
				Debug.Log(_StartAll.startTimer);
			}
		}
	}
	IEnumerator toJump (string sceneName,float waitTime){
		yield return new WaitForSeconds(waitTime);
		GameObject go = GameObject.FindGameObjectWithTag("renren");
		if (sceneName=="_UI_Main" && go!=null){
			Destroy(go);
		}
		Application.LoadLevel(sceneName);
	}
	IEnumerator ActionAct(int sceneNum,float waitTime){
		yield return new WaitForSeconds(waitTime);
		if (sceneNum>0){
			action[sceneNum].actNum.SetActiveRecursively(true);
			action[sceneNum-1].actNum.SetActiveRecursively(false);
		}
		Debug.Log("this "+waitTime+"is Now!!!");
		int i =0;
		while (i<=action[sceneNum].actionAnimotion.Length-1){
			// Each tween waits thiswaitTime from the moment its step appears, not from scene
			// start.
			StartCoroutine(ActionSomething(sceneNum,i,action[sceneNum].actionAnimotion[i].thiswaitTime));
			i++;
		}
	}
	IEnumerator ActionSomething(int sceneNum,int actionNum,float waitTime){
		yield return new WaitForSeconds(waitTime);
		actionAnimotion nowAction = action[sceneNum].actionAnimotion[actionNum];
		// targePosition is an offset added to the sprite's local position at the moment the tween
		// starts.
		TweenPosition.Begin(nowAction.actionSprite,nowAction.thisActTime,nowAction.targePosition+nowAction.actionSprite.transform.localPosition);
	}
	[System.Serializable]
	public class Action{
		public GameObject actNum;
		public float time;
		public actionAnimotion[] actionAnimotion;
	}
	[System.Serializable]
	public class actionAnimotion{
		public GameObject actionSprite;
		public float thisActTime;				//每个动画的持续时间
		public float thiswaitTime;				//每个动画开始等待的时间
		public string[] motion;
		public Vector3 targePosition;
	}
}
