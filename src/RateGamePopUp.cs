/*
 * Counts game launches in PlayerPrefs under "timesplayed" and shows the RateGame popup on the 3rd,
 * 6th, 10th and 15th launch. On the 15th launch the stored count is reset to 0, so the cycle
 * starts again. closeRate hides the popup, and rate opens the game's store page.
 */
using UnityEngine;

public class RateGamePopUp : MonoBehaviour {

	public int timesplayed;
	public GameObject RateGame;

	void Start () {
		
		// GetInt returns 0 when the key is missing, so the first launch stores 1.
		timesplayed = PlayerPrefs.GetInt ("timesplayed");
		timesplayed++;
		PlayerPrefs.SetInt ("timesplayed", timesplayed);
		timesplayed = PlayerPrefs.GetInt ("timesplayed");
		CheckTimesPlayed ();



	}

	public void closeRate(){

		RateGame.SetActive (false);
	
	}

	public void rate(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft2");
	
	}
	public void CheckTimesPlayed(){
	
		if (timesplayed == 3) {

			RateGame.SetActive (true);
			PlayerPrefs.SetInt ("timesplayed", timesplayed);

			timesplayed = PlayerPrefs.GetInt ("timesplayed");
		
		} else if (timesplayed == 6) {

			RateGame.SetActive (true);
			PlayerPrefs.SetInt ("timesplayed", timesplayed);

			timesplayed = PlayerPrefs.GetInt ("timesplayed");

		}else if (timesplayed == 10) {

			RateGame.SetActive (true);
			PlayerPrefs.SetInt ("timesplayed", timesplayed);

			timesplayed = PlayerPrefs.GetInt ("timesplayed");

		}else if (timesplayed == 15) {
			

		// After the reset the next launch is counted as 1 again; for example, launch 16 is stored
		// as 1.
		timesplayed = 0;

		RateGame.SetActive (true);
			PlayerPrefs.SetInt ("timesplayed", timesplayed);

		timesplayed = PlayerPrefs.GetInt ("timesplayed");

	}
	
}
}
