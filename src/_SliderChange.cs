/*
 * Holds left and right fill-sprite references; SliderChange has no body.
 */
using UnityEngine;

public class _SliderChange : MonoBehaviour {
    public UIFilledSprite LSlider;
    public UIFilledSprite RSlider;

	void SliderChange () {
	
	}
}
