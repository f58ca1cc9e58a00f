// The start: plays the engine's part over one scene of the game's components and prints after each
// step what it changed ("> " lines) beside the stand-ins' own lines.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ObraNor;
using UnityStandardAssets.Vehicles.Aeroplane;

GameObject make (string name, string tag = "Untagged", bool active = true) { var o = new GameObject (name) { tag = tag }; o.SetActive (active); return o; }
// The "> " prefix keeps the example's own readings apart from the lines that the ad, store and
// status-bar classes print by themselves.
void say (string change) { Console.WriteLine ("> " + change); }

// Each water trigger carries a check component and a swim component, and the readouts below report
// their enabled flags.
var waterOcean = make ("WaterTriggerOcean");
var oceanCheck = waterOcean.AddComponent<CheckIfUnderWaterOcean> ();
waterOcean.AddComponent<SwimTriggerOcean> ();
var water = make ("WaterTrigger");
var inlandCheck = water.AddComponent<CheckIfUnderWater> ();
water.AddComponent<vp_SwimmingTrigger> ();
var ocean = make ("Ocean").AddComponent<ActivateOcean> ();
ocean.WaterTriggerOcean = waterOcean;
ocean.WaterTrigger = water;
var fire = make ("Fire").AddComponent<AttachFireTrigger> ();
fire.Fire = fire.gameObject;
var fireBody = fire.gameObject.AddComponent<Rigidbody> ();
var cam = make ("Camera").AddComponent<Camonoff> ();
cam.model = make ("Model");
make ("CleanUp").AddComponent<CleanUpTimer> ();
var carKill = make ("RoadKillTrigger").AddComponent<CarKill> ();
var coins = make ("Coins").AddComponent<RewardCoinsVideo> ();
coins.CoinsText = make ("CoinsText").AddComponent<Text> ();
var pause = make ("PauseMenu").AddComponent<PausedShowBanner> ();
var rate = make ("RateGamePopUp").AddComponent<RateGamePopUp> ();
rate.RateGame = make ("RateGame", active: false);
var shark = make ("Shark").AddComponent<SharkTrigger> ();
shark.Atchments = make ("Atchments");
var buttons = make ("CamButtons").AddComponent<ShowHideCamButtons> ();
buttons.shoticon = make ("shoticon");
buttons.opencb = make ("opencb", active: false);
buttons.closecb = make ("closecb");
buttons.screenbtns = make ("screenbtns");
make ("Ads").AddComponent<ShowVideoAdAfterTime> ().setamount = 2;
var plane = make ("AirPlane");
plane.AddComponent<CapsuleCollider> ();
plane.AddComponent<crashit> ();
var fuel = plane.AddComponent<AirPlaneFuel> ();
// PlaneFuel starts at 25, and the one-second frames below burn it down; the low-fuel warning
// object starts hidden.
fuel.PlaneFuel = 25;
fuel.FuelLowWarning = make ("FuelLowWarning", active: false);
fuel.Airplane = plane;
var damage = plane.AddComponent<AirplaneDamage> ();
var pilot = make ("EnterPlane").AddComponent<EnterAirPlane> ();
// The tests show a collision at 200 or more crashing the plane, so 220 with the pilot inside
// should end in a crash that takes the pilot out.
pilot.speed = 220;
pilot.inPlane = true;
damage.EnterPlane = pilot.gameObject;
damage.AirPlane = plane;

// The first frame calls Start and then Update on every enabled component of an active object, so
// the next line shows the state after Start. The coin total and launch count come from
// PlayerPrefs.txt beside the program, so they grow from one run to the next.
Time.frame (1);
say ($"start: ocean/inland checks {oceanCheck.enabled}/{inlandCheck.enabled}, model shown {cam.model.activeSelf}, coins {coins.CoinsText.text}, launch {rate.timesplayed}, rate prompt {rate.RateGame.activeSelf}");
var player = make ("Player", "Player").AddComponent<Collider> ();
// SendMessage reaches private handlers by reflection, and the Collider is passed straight through
// as the argument.
ocean.gameObject.SendMessage ("OnTriggerEnter", player);
say ($"Player in the water: ocean/inland checks {oceanCheck.enabled}/{inlandCheck.enabled}");
ocean.gameObject.SendMessage ("OnTriggerExit", player);
say ($"Player out: ocean/inland checks {oceanCheck.enabled}/{inlandCheck.enabled}");
var deer = make ("Deer", "EmeraldAi");
fire.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = deer });
say ($"fire hits EmeraldAi: its child {fire.transform.parent == deer.transform}, kinematic {fireBody.isKinematic}, gravity {fireBody.useGravity}");
var enemy = make ("Enemy", "Enemy").AddComponent<Collider> ();
// insideTrigger is private, so it is read by reflection after each trigger call.
var insideTrigger = typeof (CarKill).GetField ("insideTrigger", BindingFlags.Instance | BindingFlags.NonPublic);
carKill.gameObject.SendMessage ("OnTriggerEnter", enemy);
say ($"Enemy in the road-kill trigger: inside {insideTrigger.GetValue (carKill)}");
carKill.gameObject.SendMessage ("OnTriggerExit", enemy);
say ($"Enemy out: inside {insideTrigger.GetValue (carKill)}");
// The tag is spelled as SharkTrigger matches it; the test shows that the spelling "EmeraldAi",
// used for the deer, leaves the attachments shown.
var sharkBody = make ("SharkBody", "EmearaldAi").AddComponent<Collider> ();
shark.gameObject.SendMessage ("OnTriggerEnter", sharkBody);
say ($"EmearaldAi at the shark: attachments {shark.Atchments.activeSelf}");
shark.gameObject.SendMessage ("OnTriggerExit", sharkBody);
say ($"EmearaldAi gone: attachments {shark.Atchments.activeSelf}");
buttons.hidebuttons ();
say ($"hidebuttons: opencb {buttons.opencb.activeSelf}, closecb {buttons.closecb.activeSelf}, screenbtns {buttons.screenbtns.activeSelf}, shoticon {buttons.shoticon.activeSelf}");
buttons.showbuttons ();
say ($"showbuttons: opencb {buttons.opencb.activeSelf}, closecb {buttons.closecb.activeSelf}, screenbtns {buttons.screenbtns.activeSelf}, shoticon {buttons.shoticon.activeSelf}");
rate.closeRate ();
say ($"closeRate: rate prompt {rate.RateGame.activeSelf}");
rate.rate ();
// The tests show that this adds 500 to the saved coins only when an ad is loaded, and a shown ad
// is used up.
coins.ShowRewardBasedAd ();
say ($"rewarded video: coins {coins.CoinsText.text}");
pause.Pause ();
// deltaTime is worked out from timeScale before any Update runs, so a scale set during one frame's
// Update only counts from the next frame.
Time.frame (1);
Time.frame (1);
say ($"Pause, two frames: time scale {Time.timeScale}, fuel {fuel.PlaneFuel}");
pause.UnPause ();
Time.frame (1);
say ($"UnPause, a frame: time scale {Time.timeScale}");
// Each pass plays one second of scaled time, so the fuel line shows the burn per second and the
// point where the warning turns on.
for (int second = 0; second < 6; second++) {
	Time.frame (1);
	say ($"1 s: fuel {fuel.PlaneFuel}, low-fuel warning {fuel.FuelLowWarning.activeSelf}");
}
// An untagged ground object is enough, since the tests show the crash depending only on the
// pilot's speed.
plane.SendMessage ("OnCollisionEnter", new Collision { gameObject = make ("Ground") });
say ($"collision at speed {pilot.speed}: crashed {plane.GetComponent<crashit> ().planecrash}, collider {plane.GetComponent<CapsuleCollider> ().enabled}, pilot in {pilot.inPlane}");
