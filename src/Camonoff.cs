/*
 * At start, activates model and then at once deactivates it, which leaves it hidden.
 */
using UnityEngine;

public class Camonoff : MonoBehaviour {

	public GameObject model;

	void Start () {
		
		model.SetActive (true);
		model.SetActive (false);

	}

}
