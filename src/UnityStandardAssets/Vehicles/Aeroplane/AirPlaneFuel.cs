/*
 * Lowers PlaneFuel by 2.5 units per second and sends it to the "PlaneFuel" status bar each frame.
 * At 15 or less the low-fuel warning is turned on, and fuel is clamped at 0. For example, starting
 * from 100, the warning appears after 34 seconds.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

namespace UnityStandardAssets.Vehicles.Aeroplane{

	public class AirPlaneFuel : MonoBehaviour {

		public float PlaneFuel;
		public float maxPlaneFuel = 100f;
		public GameObject FuelLowWarning;
		public GameObject Airplane;



		void Start () {

			UltimateStatusBar.UpdateStatus ("PlaneFuel", PlaneFuel, maxPlaneFuel);

		}

		void Update () {

	
				PlaneFuel -= Time.deltaTime * 2.5f;

			UltimateStatusBar.UpdateStatus ("PlaneFuel", PlaneFuel, maxPlaneFuel);

			if (PlaneFuel <= 15) {

				FuelLowWarning.SetActive (true);


			}

			if (PlaneFuel <= 0) {

				PlaneFuel = 0;

			}
			
		}

	
	}
}
