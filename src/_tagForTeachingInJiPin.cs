/*
 * The tag by which the tutorial knows a button: one of _TeachingInJiPin.names.
 */
using UnityEngine;

public class _tagForTeachingInJiPin : MonoBehaviour {
	public string tagForJiPin;
}
