/*
 * Pauses and resumes play. Pause and UnPause set GamePaused and show or hide ads, and each frame
 * Update sets Time.timeScale to 0 or 1 from that flag. Start caches a Chartboost interstitial at
 * the default location.
 */
using UnityEngine;
using ChartboostSDK;

public class PausedShowBanner : MonoBehaviour {

	public bool GamePaused;

	void Start () 
	{
        Chartboost.cacheInterstitial(CBLocation.Default);
    }
	
	public void Pause()
	{
		GamePaused = true;
		AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowBanner ();
		AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowInterstitial ();
	}
	
	public void UnPause()
	{
		GamePaused = false;
		AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.HideBanner ();

    }
	
	void Update () {
		
		if (GamePaused)
		{
			Time.timeScale = 0f;
		}
		
		if (!GamePaused) {
			Time.timeScale = 1f;
		}

	
	}


}
