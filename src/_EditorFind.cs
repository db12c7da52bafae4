/*
 * Static lookups that join the parent's name and the child name into a hierarchy path such as
 * "Panel/Title", pass it to GameObject.Find, and, in every method but FindGO, return one component
 * of that child.
 */
using UnityEngine;

public class _EditorFind : MonoBehaviour
{
	public static GameObject FindGO(GameObject parent, string child)
	{
		// Returns null when no active object matches the path.
		return GameObject.Find(parent.name + "/" + child);
	}

	public static UISprite FindUI_S(GameObject parent, string child)
	{
		// If Find returns null, this GetComponent call throws instead of returning null, and the
		// same holds for each of the typed lookups below.
		return GameObject.Find(parent.name + "/" + child).GetComponent<UISprite>();
	}

	public static UISlicedSprite FindUI_SS(GameObject parent, string child)
	{
		return GameObject.Find(parent.name + "/" + child).GetComponent<UISlicedSprite>();
	}

	public static UIButtonMessage FindUI_BM(GameObject parent, string child)
	{
		return GameObject.Find(parent.name + "/" + child).GetComponent<UIButtonMessage>();
	}

	public static UILabel FindUI_L(GameObject parent, string child)
	{
		return GameObject.Find(parent.name + "/" + child).GetComponent<UILabel>();
	}

	public static UIFilledSprite FindUI_FS(GameObject parent, string child)
	{
		return GameObject.Find(parent.name + "/" + child).GetComponent<UIFilledSprite>();
	}
}
