using UnityEngine;

public class _EditorFind : MonoBehaviour
{
	public static GameObject FindGO(GameObject GO, string STR)
	{
		GameObject result = GameObject.Find(GO.name + "/" + STR);
		return result;
	}

	public static UISprite FindUI_S(GameObject GO, string STR)
	{
		GameObject gameObject = GameObject.Find(GO.name + "/" + STR);
		UISprite component = gameObject.GetComponent<UISprite>();
		return component;
	}

	public static UISlicedSprite FindUI_SS(GameObject GO, string STR)
	{
		GameObject gameObject = GameObject.Find(GO.name + "/" + STR);
		UISlicedSprite component = gameObject.GetComponent<UISlicedSprite>();
		return component;
	}

	public static UIButtonMessage FindUI_BM(GameObject GO, string STR)
	{
		GameObject gameObject = GameObject.Find(GO.name + "/" + STR);
		UIButtonMessage component = gameObject.GetComponent<UIButtonMessage>();
		return component;
	}

	public static UILabel FindUI_L(GameObject GO, string STR)
	{
		GameObject gameObject = GameObject.Find(GO.name + "/" + STR);
		UILabel component = gameObject.GetComponent<UILabel>();
		return component;
	}

	public static UIFilledSprite FindUI_FS(GameObject GO, string STR)
	{
		GameObject gameObject = GameObject.Find(GO.name + "/" + STR);
		UIFilledSprite component = gameObject.GetComponent<UIFilledSprite>();
		return component;
	}
}
