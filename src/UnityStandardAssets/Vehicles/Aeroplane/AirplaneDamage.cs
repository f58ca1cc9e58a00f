/*
 * Crashes the plane on hard impacts. For each contact point in a collision, if EnterAirPlane
 * reports a speed of 200 or more, the plane's CapsuleCollider is disabled and crashit.planecrash
 * is set. If inPlane is also true, EnterAirPlane.ExitPlane is called as well.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane{
	public class AirplaneDamage : MonoBehaviour {

		public GameObject EnterPlane;
		public GameObject AirPlane;


		void Start () {
	
		}

		public void spawn(){
		
		}

		void OnCollisionEnter(Collision collision)
		{
		
			foreach (ContactPoint contact in collision.contacts)
			{

				if (EnterPlane.GetComponent<EnterAirPlane> ().speed >= 200) {
					
					AirPlane.GetComponent<CapsuleCollider>().enabled = false;
					AirPlane.GetComponent<crashit>().planecrash = true;
				}

				if (EnterPlane.GetComponent<EnterAirPlane> ().speed >= 200 && EnterPlane.GetComponent<EnterAirPlane> ().inPlane) {
					
					AirPlane.GetComponent<CapsuleCollider>().enabled = false;
					AirPlane.GetComponent<crashit>().planecrash = true;
					EnterPlane.GetComponent<EnterAirPlane> ().ExitPlane ();

				}
				
			}
			
		}
	}
}
