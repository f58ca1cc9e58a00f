/*
 * Switches between two water setups. While a Player- or Truck-tagged collider is inside this
 * trigger, the components on WaterTrigger are on and the ocean ones on WaterTriggerOcean are off;
 * leaving the trigger reverses this. Start applies whichever state insideTrigger holds, and that
 * is false by default, so the ocean setup starts active.
 */
using UnityEngine;

public class ActivateOcean : MonoBehaviour {
	

	bool insideTrigger;
	public GameObject WaterTriggerOcean;
	public GameObject WaterTrigger;



	void Start () {

		if (!insideTrigger) {
		
			cktriggerfalse();

		}

		if (insideTrigger) {

			cktriggertrue();

		}
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
				insideTrigger = true;
				cktriggertrue ();
			
			}else if (other.tag == "Truck") {

			insideTrigger = true;
			cktriggertrue ();

			}
	}
	
	void OnTriggerExit(Collider other)
	{
		// A single Player or Truck exit switches back to the ocean state, even if another tagged
		// collider is still inside.
		if (other.tag == "Player") {

			insideTrigger = false;

			cktriggerfalse ();
				
			}else if (other.tag == "Truck") {

			insideTrigger = false;

			cktriggerfalse ();

			}
	}

	/// <summary>
	/// Both methods set the same four components to opposite values, so after either call exactly
	/// one water setup is enabled.
	/// </summary>
	public void cktriggertrue(){
	
		WaterTriggerOcean.GetComponent<CheckIfUnderWaterOcean>().enabled = false;
		WaterTriggerOcean.GetComponent<SwimTriggerOcean>().enabled = false;
		WaterTrigger.GetComponent<CheckIfUnderWater>().enabled = true;
		WaterTrigger.GetComponent<vp_SwimmingTrigger>().enabled = true;
	
	}

	public void cktriggerfalse(){

		WaterTriggerOcean.GetComponent<CheckIfUnderWaterOcean>().enabled = true;
		WaterTriggerOcean.GetComponent<SwimTriggerOcean>().enabled = true;
		WaterTrigger.GetComponent<CheckIfUnderWater>().enabled = false;
		WaterTrigger.GetComponent<vp_SwimmingTrigger>().enabled = false;

	}
}
