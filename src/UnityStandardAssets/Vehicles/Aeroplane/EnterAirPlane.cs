using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane{
	public class EnterAirPlane : MonoBehaviour {

		public float speed;
		public bool inPlane;

		// Takes the pilot out of the plane.
		public void ExitPlane(){

			inPlane = false;

		}
	}
}
