using UnityEngine;

public class _Animotion_Act1 : _Animotion_Action {
	public SpriteSoso[] sprite;
	public int scene;
	// Update is called once per frame
	void Update () {
		
	}

	[System.Serializable]
	public class SpriteSoso{
		public GameObject sprite;
		public float sprDisTime;				//动画间隔时间

		public float sprTimer;					//动画时间
	}

}
