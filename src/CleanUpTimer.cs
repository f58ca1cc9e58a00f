/*
 * Component whose Start and Update methods are both empty.
 */
using UnityEngine;

public class CleanUpTimer : MonoBehaviour {
 
	void Start () {
	
	}

	void Update () {
	
	}
}
