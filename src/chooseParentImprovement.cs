/*
 * Empty MonoBehaviour with no fields or methods, so it does nothing.
 */
using UnityEngine;

public class chooseParentImprovement : MonoBehaviour {
}
