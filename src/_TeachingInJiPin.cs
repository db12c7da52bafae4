/*
 * Holds what the tutorial (_AnimationForButton) walks through: its buttons, the tags that name them in
 * order, and the two purchase buttons of the garage.
 */
using UnityEngine;

public class _TeachingInJiPin : MonoBehaviour {
	public GameObject[] buttons;
	public string[] names;
	public GameObject purchaseButton1;
	public GameObject purchaseButton2;
}
