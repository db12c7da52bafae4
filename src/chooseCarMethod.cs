/*
 * Declares a component class whose only member is a private constructor.
 */
using UnityEngine;

public class chooseCarMethod : MonoBehaviour {
	private chooseCarMethod(){}
}
