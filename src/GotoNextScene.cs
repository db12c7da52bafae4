/*
 * Loads the scene named "Test" in place of the current scene.
 */
using UnityEngine;

public class GotoNextScene : MonoBehaviour
{
	void Goto() {
		Application.LoadLevel("Test");
	}
}
