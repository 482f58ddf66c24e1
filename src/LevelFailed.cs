/*
 * Results screen for a failed level. Start shows the rounded play time and the saved cash without
 * changing it, then shows ads. The buttons play a click sound and go to scene 0, open more apps,
 * or reload scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailed : MonoBehaviour
{

	public Text currentBucksText, timeSpentText;

	void Start()
	{
		timeSpentText.text = "TIME: " + Mathf.RoundToInt(PlayerPrefs.GetFloat("timeSpentInGame")) + " seconds" ;
		int cash = PlayerPrefs.GetInt("CurrentCash");
		currentBucksText.text = string.Empty + cash;
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPInterstatial();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showVideoAd();
	}

	public void mainMenuClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
		Application.LoadLevel(0);
	}
	public void moreAppsClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showMoreApps();
	}

	public void replayClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		// levelSelected is not touched here, so scene 1 starts with the last stored selection.
		Application.LoadLevel(1);
	}

}
