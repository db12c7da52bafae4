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
			float[] _float = aa.sliderValue;
			for (int _int=0;_int<=slider.Length-1;_int++){
				slider[_int].sliderValue = _float[_int];
				slider[_int].sliderName.fillAmount = slider[_int].sliderValue;
			}
		}
	}
	void StatisticsChange(){
		if (aa.statistics!=null){
			string[] _string = aa.statistics;
			for (int _int=0;_int<=statistics.Length-1;_int++){
				statistics[_int].labelValue = _string[_int];
				statistics[_int].labelName.text = statistics[_int].labelValue;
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
