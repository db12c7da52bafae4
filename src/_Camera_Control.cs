/*
 * Copies values published on aa into the HUD every frame: slider fill amounts, statistic label
 * texts and the rotation of zhizhen. ChangeMissionSpr swaps the mission result sprite between its
 * complete and failed names.
 */
using UnityEngine;

public class _Camera_Control : MonoBehaviour {
	public Slider[] slider = new Slider[1];
	public Statistics[] statistics = new Statistics[1];
	public MissionOverSpr missionOver;
	public GameObject zhizhen;

	// Update is called once per frame
	void Update () {
		SliderControl();
		StatisticsChange();
		if(zhizhen != null)
			zhizhen.transform.rotation = Quaternion.Euler(0,0,aa.zhizhen*240-120);
	}
	void ChangeMissionSpr(bool Whether){
		if (Whether==false){
			missionOver.missionSpr.spriteName = missionOver.failedSprName;
		}
		if (Whether==true){
			missionOver.missionSpr.spriteName = missionOver.completeSprName;
		}
	}
	void SliderControl(){
		if (aa.sliderValue!=null){
			float[] values = aa.sliderValue;
			// The loop runs over the slider array, so aa.sliderValue needs at least that many
			// entries.
			for (int i=0;i<=slider.Length-1;i++){
				slider[i].sliderValue = values[i];
				// The fill amount shows the copied value directly, so values are expected in the 0
				// to 1 fill range.
				slider[i].sliderName.fillAmount = slider[i].sliderValue;
			}
		}
	}
	void StatisticsChange(){
		if (aa.statistics!=null){
			string[] texts = aa.statistics;
			// Likewise, aa.statistics must hold at least one text per statistics entry.
			for (int i=0;i<=statistics.Length-1;i++){
				statistics[i].labelValue = texts[i];
				statistics[i].labelName.text = statistics[i].labelValue;
			}
		}
	}
	[System.Serializable]
	public class Slider{
		public UIFilledSprite sliderName;
		public float sliderValue;
	}
	[System.Serializable]
	public class Statistics{
		public UILabel labelName;
		public string labelValue;
	}
	[System.Serializable]
	public class MissionOverSpr{
		public UISprite missionSpr;
		public string completeSprName;
		public string failedSprName;
	}
}
