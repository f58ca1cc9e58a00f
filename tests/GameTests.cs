/*
 * xUnit tests that build each game component on new objects, drive it with Time.frame and
 * SendMessage as the engine would, and assert on the flags, texts, saved prefs and console lines
 * it changes. The constructor runs before each test and resets the global state they all share:
 * the static scene list, the prefs file, the time scale and the console writer. printed drains the
 * captured output, so each assertion sees only the lines written since the last drain.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ObraNor;
using UnityStandardAssets.Vehicles.Aeroplane;
using Xunit;

// One class, so that no two tests share the scene, the saved prefs or the console at once.
public class GameTests {
	/// <summary>
	/// This collects everything written to Console, including the lines printed by the ad networks,
	/// the store link and the status bar.
	/// </summary>
	StringWriter output = new StringWriter ();

	public GameTests () {
		// Without clearing the scene, objects left by an earlier test would still get Start and
		// Update calls from Time.frame.
		GameObject.scene.Clear ();
		// Deleting the prefs file makes the coins, launch counts and NOADS start from their
		// defaults in every test.
		PlayerPrefs.DeleteAll ();
		// A test that leaves the scale at 0 would otherwise make every later frame's deltaTime
		// zero.
		Time.timeScale = 1f;
		Console.SetOut (output);
	}

	static T add<T> () where T : Component, new() { return new GameObject (typeof (T).Name).AddComponent<T> (); }
	static Collider body (string tag) { return new GameObject (tag) { tag = tag }.AddComponent<Collider> (); }
	/// <summary>
	/// state joins flags into text such as "True False", so several flags can be checked in one
	/// comparison.
	/// </summary>
	static string state (params bool[] values) { return string.Join (" ", values); }

	/// <summary>
	/// Trimming drops the last newline, and an empty string means nothing was printed since the
	/// last call.
	/// </summary>
	string printed () {
		var lines = output.ToString ().Trim ();
		output.GetStringBuilder ().Clear ();
		return lines;
	}

	[Fact]
	public void ActivateOceanSwitchesToInlandChecksForPlayerAndTruck () {
		var ocean = new GameObject ("WaterTriggerOcean");
		var water = new GameObject ("WaterTrigger");
		var volume = add<ActivateOcean> ();
		volume.WaterTriggerOcean = ocean;
		volume.WaterTrigger = water;
		// The order is ocean check, ocean swim, inland check, inland swim, and every expected
		// string below follows it.
		var checks = new Behaviour[] { ocean.AddComponent<CheckIfUnderWaterOcean> (), ocean.AddComponent<SwimTriggerOcean> (), water.AddComponent<CheckIfUnderWater> (), water.AddComponent<vp_SwimmingTrigger> () };
		Func<string> enabled = () => state (checks.Select (c => c.enabled).ToArray ());
		// After Start, only the ocean pair is expected to be enabled.
		Time.frame (1);
		Assert.Equal ("True True False False", enabled ());
		foreach (var tag in new[] { "Player", "Truck" }) {
			volume.gameObject.SendMessage ("OnTriggerEnter", body (tag));
			Assert.Equal ("False False True True", enabled ());
			volume.gameObject.SendMessage ("OnTriggerExit", body (tag));
			Assert.Equal ("True True False False", enabled ());
		}
		// An Enemy tag is expected to leave all four flags as they are.
		volume.gameObject.SendMessage ("OnTriggerEnter", body ("Enemy"));
		Assert.Equal ("True True False False", enabled ());
	}

	[Fact]
	public void AttachFireTriggerSticksToEmeraldAiOnly () {
		var fire = add<AttachFireTrigger> ();
		fire.Fire = fire.gameObject;
		var rigidbody = fire.gameObject.AddComponent<Rigidbody> ();
		// A collision with an untagged object must neither parent the fire nor change its body.
		fire.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject ("Rock") });
		Assert.Null (fire.transform.parent);
		Assert.Equal ("False True", state (rigidbody.isKinematic, rigidbody.useGravity));
		var deer = new GameObject ("Deer") { tag = "EmeraldAi" };
		fire.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = deer });
		Assert.Same (deer.transform, fire.transform.parent);
		Assert.Equal ("True False", state (rigidbody.isKinematic, rigidbody.useGravity));
	}

	[Fact]
	public void CamonoffHidesTheModel () {
		var cam = add<Camonoff> ();
		cam.model = new GameObject ("Model");
		Time.frame (1);
		Assert.False (cam.model.activeSelf);
	}

	[Fact]
	public void CarKillTracksAnEnemyInside () {
		var car = add<CarKill> ();
		Func<object> inside = () => typeof (CarKill).GetField ("insideTrigger", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (car);
		car.gameObject.SendMessage ("OnTriggerEnter", body ("Player"));
		// A Player entering does not count, and below, a Player leaving while an Enemy is inside
		// does not clear the flag.
		Assert.Equal (false, inside ());
		car.gameObject.SendMessage ("OnTriggerEnter", body ("Enemy"));
		car.gameObject.SendMessage ("OnTriggerExit", body ("Player"));
		Assert.Equal (true, inside ());
		car.gameObject.SendMessage ("OnTriggerExit", body ("Enemy"));
		Assert.Equal (false, inside ());
	}

	[Fact]
	public void RewardCoinsVideoAdds500ToTheSavedCoins () {
		var coins = add<RewardCoinsVideo> ();
		// With nothing saved, Start shows the field value 300. The reward then adds 500 to the
		// saved 1200, not to the 300 shown, which gives 1700.
		coins.Coins = 300;
		coins.CoinsText = add<Text> ();
		Time.frame (1);
		Assert.Equal ("300", coins.CoinsText.text);
		PlayerPrefs.SetInt (RewardCoinsVideo.COINS, 1200);
		coins.ShowRewardBasedAd ();
		Assert.Equal ("1700", coins.CoinsText.text);
		// The first ad was used up and nothing loaded it again, so the saved total stays at 1700.
		coins.ShowRewardBasedAd ();
		Assert.Equal (1700, PlayerPrefs.GetInt (RewardCoinsVideo.COINS));
		var next = add<RewardCoinsVideo> ();
		next.CoinsText = add<Text> ();
		Time.frame (1);
		Assert.Equal ("1700", next.CoinsText.text);
		// The first component gets OnDestroy before the next reward, and the expected 2200 is a
		// single 500 on top of 1700.
		GameObject.Destroy (coins.gameObject);
		next.ShowRewardBasedAd ();
		Assert.Equal ("2200", next.CoinsText.text);
	}

	[Fact]
	public void PausedShowBannerHoldsTheTimeScale () {
		var pause = add<PausedShowBanner> ();
		Time.frame (1);
		// Start only caches a Chartboost interstitial.
		Assert.Equal ("Chartboost: interstitial cached", printed ());
		pause.Pause ();
		Time.frame (1);
		// Forcing the scale back to 1 between frames shows that Update keeps holding it at 0 while
		// paused.
		Time.timeScale = 1f;
		Time.frame (1);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal ("AdsManager: banner shown\nAdsManager: interstitial shown", printed ());
		pause.UnPause ();
		// Here the reverse holds: after UnPause, Update restores the scale to 1.
		Time.timeScale = 0f;
		Time.frame (1);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("AdsManager: banner hidden", printed ());
	}

	[Fact]
	public void RateGamePopUpShowsOnLaunches3_6_10_15ThenCountsAgain () {
		var prompt = new GameObject ("RateGame");
		// Each launch clears the scene so that only one popup starts, and hides the prompt again.
		// The launch count carries over through PlayerPrefs, so after 15 the gaps begin again at
		// 3, which gives 18.
		var shown = Enumerable.Range (1, 18).Where (launch => {
			GameObject.scene.Clear ();
			prompt.SetActive (false);
			add<RateGamePopUp> ().RateGame = prompt;
			Time.frame (1);
			return prompt.activeSelf;
		}).ToArray ();
		Assert.Equal (new[] { 3, 6, 10, 15, 18 }, shown);
		var rate = add<RateGamePopUp> ();
		rate.RateGame = prompt;
		rate.closeRate ();
		Assert.False (prompt.activeSelf);
		rate.rate ();
		// closeRate hides the prompt, and rate opens a Play Store page.
		Assert.StartsWith ("Application: open https://play.google.com/store/apps/details?id=", printed ());
	}

	[Fact]
	public void SharkTriggerHidesAttachmentsWhileEmearaldAiOverlaps () {
		var shark = add<SharkTrigger> ();
		shark.Atchments = new GameObject ("Atchments");
		// Only the spelling "EmearaldAi" hides the attachments; "EmeraldAi" is ignored.
		shark.gameObject.SendMessage ("OnTriggerEnter", body ("EmeraldAi"));
		Assert.True (shark.Atchments.activeSelf);
		shark.gameObject.SendMessage ("OnTriggerEnter", body ("EmearaldAi"));
		Assert.False (shark.Atchments.activeSelf);
		shark.gameObject.SendMessage ("OnTriggerExit", body ("EmearaldAi"));
		Assert.True (shark.Atchments.activeSelf);
	}

	[Fact]
	public void ShowHideCamButtonsSetsEachButton () {
		var cam = add<ShowHideCamButtons> ();
		var buttons = new[] { cam.shoticon = new GameObject ("shoticon"), cam.opencb = new GameObject ("opencb"), cam.closecb = new GameObject ("closecb"), cam.screenbtns = new GameObject ("screenbtns") };
		cam.hidebuttons ();
		// The order is shoticon, opencb, closecb, screenbtns.
		Assert.Equal ("False True False False", state (buttons.Select (b => b.activeSelf).ToArray ()));
		cam.showbuttons ();
		Assert.Equal ("False False True True", state (buttons.Select (b => b.activeSelf).ToArray ()));
	}

	[Fact]
	public void ShowVideoAdAfterTimeChainsTheNetworks () {
		add<ShowVideoAdAfterTime> ().setamount = 2;
		// Nine one-second frames with setamount 2 give an ad every other second, going through
		// AdsManager, AppLovin, Chartboost and StartApp, then AppLovin again.
		var shown = Enumerable.Range (1, 9).Select (second => { Time.frame (1); return printed (); }).ToArray ();
		Assert.Equal (new[] { "AdsManager: interstitial shown", "", "AppLovin: interstitial shown", "", "Chartboost: interstitial shown", "", "StartApp: VideoOrOffer ad shown", "", "AppLovin: interstitial shown" }, shown);
		Time.timeScale = 0f;
		// At scale 0, five seconds of frame time add nothing to scaled time, so no wait ends and
		// no ad shows.
		Time.frame (5);
		Assert.Equal ("", printed ());
		GameObject.scene.Clear ();
		Time.timeScale = 1f;
		// With NOADS saved as 1, the component is expected to disable itself and show nothing,
		// even over ten seconds.
		PlayerPrefs.SetInt ("NOADS", 1);
		var ads = add<ShowVideoAdAfterTime> ();
		Time.frame (10);
		Assert.False (ads.enabled);
		Assert.Equal ("", printed ());
	}

	[Fact]
	public void AirPlaneFuelBurnsAndWarnsWhenLow () {
		var fuel = add<AirPlaneFuel> ();
		fuel.PlaneFuel = 20;
		fuel.FuelLowWarning = new GameObject ("FuelLowWarning");
		fuel.FuelLowWarning.SetActive (false);
		Time.frame (1);
		// One second takes 20 to 17.5, and the status bar prints the same value as a percentage.
		Assert.Equal (17.5f, fuel.PlaneFuel);
		Assert.False (fuel.FuelLowWarning.activeSelf);
		Assert.EndsWith ("PlaneFuel 17.5%", printed ());
		Time.frame (1);
		// The next second brings the fuel to 15, and the warning turns on.
		Assert.True (fuel.FuelLowWarning.activeSelf);
		Time.frame (10);
		// Ten more seconds would go below zero, but the fuel is expected to stop at 0.
		Assert.Equal (0f, fuel.PlaneFuel);
	}

	[Fact]
	public void AirplaneDamageCrashesAt200AndEjectsOnlyAPilotInside () {
		// Each case is speed, pilot inside, expected crash, and pilot inside afterwards. A speed
		// of 200 crashes but 199 does not, and a pilot who was not inside stays out.
		foreach (var (speed, inPlane, crashes, inPlaneAfter) in new[] { (200f, true, true, false), (200f, false, true, false), (199f, true, false, true) }) {
			var pilot = add<EnterAirPlane> ();
			pilot.speed = speed;
			pilot.inPlane = inPlane;
			var plane = new GameObject ("AirPlane");
			var collider = plane.AddComponent<CapsuleCollider> ();
			var crash = plane.AddComponent<crashit> ();
			var damage = plane.AddComponent<AirplaneDamage> ();
			damage.EnterPlane = pilot.gameObject;
			damage.AirPlane = plane;
			plane.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject ("Ground") });
			// A crash is expected to disable the plane's collider, so the collider flag is always
			// the opposite of the crash flag.
			Assert.Equal (state (crashes, !crashes, inPlaneAfter), state (crash.planecrash, collider.enabled, pilot.inPlane));
		}
	}
}
