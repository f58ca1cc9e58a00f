/*
 * Holds the planecrash flag, which the tests expect AirplaneDamage to set on a crash.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane{
	public class crashit : MonoBehaviour {

		public bool planecrash;

	}
}
