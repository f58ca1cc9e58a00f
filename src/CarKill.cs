/*
 * Tracks in insideTrigger whether an Enemy-tagged collider has entered this trigger and not yet
 * left it.
 */
using UnityEngine;

public class CarKill : MonoBehaviour {



	bool insideTrigger;
	public GameObject RoadKillTrigger;


	void Start () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Enemy") {
			insideTrigger = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Enemy") {
			insideTrigger = false;
		}
	}
}
