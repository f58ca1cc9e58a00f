/*
 * Shows interstitial ads in a repeating chain unless the NOADS PlayerPrefs flag is 1. Start shows
 * one interstitial through AdsManager and starts a timer. Every setamount seconds the next network
 * shows an ad in turn: AppLovin, then Chartboost, then StartApp, then AppLovin again. Each Show
 * method starts the next timer.
 */
using UnityEngine;
using System.Collections;

using AppAdvisory.Ads;

public class ShowVideoAdAfterTime : MonoBehaviour

{
    public float ShowAd;
    public float setamount;
    public int NOADS;

    // Use this for initialization
    void Start()
    {
        // The flag is read only here, so the Show methods test this stored value; when it is 1
        // they disable the component instead of showing an ad or starting another timer.
        NOADS = PlayerPrefs.GetInt("NOADS");

        if (NOADS == 1)
        {
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else
        {
            StartCoroutine(AdtimerApplovin());
            AppAdvisory.Ads.Singleton<AppAdvisory.Ads.AdsManager>.instance.ShowInterstitial();
        }
    }

    /// <summary>
    /// Each timer waits setamount seconds of scaled time, so the wait does not advance while
    /// Time.timeScale is 0.
    /// </summary>
    IEnumerator AdtimerApplovin()
    {
        yield return new WaitForSeconds(setamount);
        ShowApplovinAd ();
        StopCoroutine(AdtimerApplovin());
    }

	IEnumerator AdtimerChartboost()
	{
		yield return new WaitForSeconds(setamount);
		this.ShowChartboostAd ();
		StopCoroutine(AdtimerChartboost());
	}

	IEnumerator AdtimerStartApp()
	{
		yield return new WaitForSeconds(setamount);
		ShowStartAppAd ();
		StopCoroutine(AdtimerStartApp());
	}

	public void ShowApplovinAd()
	{
        if (NOADS == 1)
        {
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else
        {
            AppLovin.ShowInterstitial();
            StartCoroutine(AdtimerChartboost());
        }

    }

    public void ShowChartboostAd()
    {

        if (NOADS == 1)
        {
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            StartCoroutine(AdtimerStartApp());
        }
    }

	public void ShowStartAppAd()
	{

        if (NOADS == 1)
        {
            GetComponent<ShowVideoAdAfterTime>().enabled = false;
        }
        else
        {
            StartApp.AdSdk.Instance.ShowDefaultAd(StartApp.InterstitialAd.AdType.VideoOrOffer, null);
            StartCoroutine(AdtimerApplovin());
        }
    }
		




}
