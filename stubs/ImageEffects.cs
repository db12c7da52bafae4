// Stand-in for Unity's image effects (BlurEffect, GrayscaleEffect, ScreenOverlay, Vignetting): components
// holding the settings that the game's scripts set, with no rendering.
namespace UnityEngine
{
	public class BlurEffect : MonoBehaviour { public int iterations; }
	public class GrayscaleEffect : MonoBehaviour { public float rampOffset; }
	public class ScreenOverlay : MonoBehaviour { public float intensity; }
	public class Vignetting : MonoBehaviour { public float intensity; }
}
