/*
 * Picks the tex entry that matches the scene name in data and puts its two textures on its two
 * materials.
 */
using UnityEngine;

public class _ScenesMat : MonoBehaviour {
	[System.Serializable]
	public class TexAll{
		public Material scenesMat;
		public Texture scenesTex;
		public Material scenesMat_2;
		public Texture scenesTex_2;
	}
	public TexAll[] tex;

	public _Data data;

	void Start () {
		// Any other scene name changes nothing, and tex needs at least four entries for the
		// Universe case.
		if (data.scenes == "_Game_Valley")
			TextureSee (0);
		if (data.scenes == "_Game_China")
			TextureSee (1);
		if (data.scenes == "_Game_Desert")
			TextureSee (2);
		if (data.scenes == "_Game_Universe")
			TextureSee (3);
	}

	void TextureSee(int a){
		tex [a].scenesMat.mainTexture = tex [a].scenesTex;
		tex [a].scenesMat_2.mainTexture =tex[a].scenesTex_2;
	}
}
