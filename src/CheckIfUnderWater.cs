/*
 * An empty component whose enabled flag serves as the inland underwater check.
 */
using UnityEngine;

public class CheckIfUnderWater : MonoBehaviour {
}
