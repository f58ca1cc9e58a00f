/*
 * An empty component whose enabled flag serves as the ocean underwater check.
 */
using UnityEngine;

public class CheckIfUnderWaterOcean : MonoBehaviour {
}
