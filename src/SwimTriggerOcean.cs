/*
 * An empty component whose enabled flag serves as the ocean swim trigger.
 */
using UnityEngine;

public class SwimTriggerOcean : MonoBehaviour {
}
