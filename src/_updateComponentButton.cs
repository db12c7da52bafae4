/*
 * Shows a bought level on the garage button of the propeller or the fuel tank.
 */
using UnityEngine;

public class _updateComponentButton : MonoBehaviour {
	public void displayComponent(string component, string levelText){
		GameObject button = GameObject.Find("propeller" == component ? "_UI_Modified_Propeller" : "_UI_Modified_FuelTank");
		_EditorFind.FindUI_L(button, "SprLabel").text = levelText;
		_EditorFind.FindUI_S(button, "Background").color = Color.white;
	}
}
