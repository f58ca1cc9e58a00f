// Small replacements for asset-store code: Ultimate Status Bar's UpdateStatus, the swimming trigger
// component vp_SwimmingTrigger, and the Standard Assets' Utility namespace (nothing in it is used).
using System;
using UnityEngine;

public static class UltimateStatusBar {
	// A bar's fill is current over max, held within empty and full; prints it as a percentage.
	public static void UpdateStatus (string statusName, float currentValue, float maxValue) {
		Console.WriteLine ("UltimateStatusBar: " + statusName + " " + Math.Clamp (currentValue / maxValue * 100f, 0f, 100f).ToString ("0.#") + "%");
	}
}

public class vp_SwimmingTrigger : MonoBehaviour { }

namespace UnityStandardAssets.Utility { }
