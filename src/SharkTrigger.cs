/*
 * While an EmearaldAi-tagged collider is inside this trigger, Atchments is deactivated; it is
 * turned back on when such a collider exits.
 */
using UnityEngine;

public class SharkTrigger : MonoBehaviour {


	public GameObject Atchments;



	void Start () {
	
	}
		
		void OnTriggerEnter(Collider other)
		{
		if (other.tag == "EmearaldAi") {
				
			disable ();

			}
		}
	
	void OnTriggerExit(Collider other)
	{
		if (other.tag == "EmearaldAi") {
				
			enable ();

		}
	}

	public void enable(){
	
		Atchments.SetActive (true);
	
	}

	public void disable(){

		Atchments.SetActive (false);

	}

}
