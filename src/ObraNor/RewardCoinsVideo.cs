using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

using AppAdvisory.Ads;
using ObraNor;

namespace ObraNor{
	public class RewardCoinsVideo: MonoBehaviour {
		public int Coins;
		public Text CoinsText;
		bool finishAd;
		public GameObject CashSound;
		public GameObject Money;
		public int playerwatchedad;


		public const string COINS = "PLAYER_COINS";

        private GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideoAd;

        void Start ()
		{
			// The current field value is only the fallback when no saved coin count exists yet.
			Coins = PlayerPrefs.GetInt (COINS, Coins);

			CoinsText.text = Coins.ToString ();

            // Get singleton reward based video ad reference.
            this.rewardBasedVideoAd = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;

            // Called when the user should be rewarded for interacting with the ad.
            this.rewardBasedVideoAd.OnAdRewarded += this.HandleOnAdRewarded;

            this.LoadRewardBasedAd();

        }

        void OnDestroy ()
		{
            // The singleton outlives this component: a destroyed or reloaded copy must get no more rewards.
            GoogleMobileAds.Api.RewardBasedVideoAd.Instance.OnAdRewarded -= this.HandleOnAdRewarded;
        }

        public void LoadRewardBasedAd() {
            string adUnitId = "ca-app-pub-0000000000000000/0000000000";
            // Create an empty ad request.
            this.rewardBasedVideoAd.LoadAd(new GoogleMobileAds.Api.AdRequest.Builder().Build(), adUnitId);
        }

    public void ShowRewardBasedAd() {
        if (this.rewardBasedVideoAd.IsLoaded()) {
            this.rewardBasedVideoAd.Show();
       }
    }

    /// <summary>
    /// Every reward adds a fixed 500 coins, whatever type and amount the ad reports.
    /// </summary>
    public void HandleOnAdRewarded(object sender, GoogleMobileAds.Api.Reward args) {
            rewardcoin();

    }

    public void rewardcoin (){
			// Rereads the saved count first so coins saved elsewhere since Start are kept.
			// Example: 1200 saved becomes 1700.
			Coins = PlayerPrefs.GetInt (COINS, Coins);

			Coins += 500;

			PlayerPrefs.SetInt (COINS, Coins);
			Coins = PlayerPrefs.GetInt (COINS, Coins);

			CoinsText.text = Coins.ToString ();

		}




}
}
