// Stand-in for NGUI, the game's menu library (global namespace): widgets as plain data, UIButtonMessage,
// UIEventListener, TweenPosition, and UICamera, the input camera through which the host clicks and presses.
// Written from the game's callers; not NGUI's code.
using UnityEngine;

public class UIWidget : MonoBehaviour { public Color color = Color.white; }
public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
	public void MakePixelPerfect() { }
}
public class UISlicedSprite : UISprite { }
public class UIFilledSprite : UISprite { public float fillAmount = 1; }
public class UILabel : UIWidget
{
	public UIFont font;
	public string text = "";
}
public class UISlider : MonoBehaviour { public float sliderValue; }
public class UIAtlas : MonoBehaviour { }
public class UIFont : MonoBehaviour { }

/// <summary>A click on its object sends functionName to target, or to its own object when target is empty.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
	void OnClick() { (target ? target : gameObject).SendMessage(functionName, gameObject); }
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

/// <summary>Moves its object's localPosition to a target over a duration of scaled time.</summary>
public class TweenPosition : MonoBehaviour
{
	private Vector3 from, to;
	private float duration, factor;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.factor = 0;
		tween.enabled = true;
		if (duration <= 0) tween.Update();
		return tween;
	}

	void Update()
	{
		factor = duration <= 0 ? 1 : Mathf.Clamp01(factor + Time.deltaTime / duration);
		transform.localPosition = from + (to - from) * factor;
		if (factor >= 1) enabled = false;
	}
}

/// <summary>Delivers the host's clicks and presses, as NGUI's camera does, only to an active object whose
/// collider is enabled; says whether the object took it.</summary>
public static class UICamera
{
	public static bool Click(GameObject go) { return Send(go, "OnClick", null); }
	public static bool Press(GameObject go, bool pressed) { return Send(go, "OnPress", pressed); }

	private static bool Send(GameObject go, string message, object value)
	{
		if (!go || !go.activeInHierarchy || !go.collider || !go.collider.enabled) return false;
		go.SendMessage(message, value);
		return true;
	}
}
