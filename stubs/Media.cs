// Stand-in for the Unity engine's physics, media and device classes (Collider, BoxCollider, Rigidbody,
// CharacterJoint, Collision, Animation, Renderer, Material, Texture, Camera, AudioListener, AudioClip,
// TouchScreenKeyboard, GUI): plain data with no simulation, rendering or sound. Contacts and joint breaks
// reach the scripts as messages that the host sends; GUI returns what the host typed and pressed.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour { public bool isTrigger; }
	public class BoxCollider : Collider { public Vector3 size = new Vector3(1, 1, 1); }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1;
		public Vector3 velocity;
	}

	public class CharacterJoint : Component { public float breakForce = float.PositiveInfinity; }

	public class Collision
	{
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; private set; }
	}

	public enum WrapMode { Default = 0, Loop = 2 }

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Texture : Object { }
	public class Material : Object { public Texture mainTexture; }
	public class Renderer : Behaviour { public Material material = new Material(); }
	public class MeshRenderer : Renderer { }
	public class Camera : Behaviour { }
	public class AudioListener : Behaviour { public static float volume = 1; }
	public class AudioClip : Object { }
	public class TouchScreenKeyboard { }

	public static class GUI
	{
		/// <summary>Text the host typed, by the order of the text field in a frame's OnGUI calls.</summary>
		public static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
		/// <summary>The caption of the button that the host presses in the next frame.</summary>
		public static string pressed;
		internal static int field;

		public static string TextField(Rect position, string text)
		{
			string t;
			return typed.TryGetValue(field++, out t) ? t : text;
		}
		public static bool Button(Rect position, string text) { return text == pressed; }
	}
}
