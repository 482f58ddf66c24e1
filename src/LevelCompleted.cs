/*
 * Results screen for a won level. Start pays the level's stored reward into the saved cash total,
 * unlocks the following level and shows ads. The button handlers play a click sound and then load
 * scene 0 or 1. Next mission first stores the following level as the selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted : MonoBehaviour
{

	public Text rewardText, currentBucksText, timeSpentText;
	int levelCleared;

	void Start ()
	{
		levelCleared = PlayerPrefs.GetInt("levelSelected");
		// The same "Level{n}Reward" key is read again below to add it to CurrentCash.
		rewardText.text = "REWARD: " + PlayerPrefs.GetInt("Level" + levelCleared + "Reward");
		timeSpentText.text = "TIME: " + Mathf.RoundToInt(PlayerPrefs.GetFloat("timeSpentInGame")) + " seconds" ;
		int cash = PlayerPrefs.GetInt("CurrentCash");
		cash += PlayerPrefs.GetInt("Level" + levelCleared + "Reward");
		PlayerPrefs.SetInt ("CurrentCash",cash);
		PlayerPrefs.Save();
		currentBucksText.text = string.Empty + cash;
		// From here levelCleared holds the following level's number. For example, levelSelected 5
		// clears "Level6Locked", and next mission later selects 6.
		levelCleared ++;
		PlayerPrefs.SetInt("Level"+levelCleared+"Locked" , 0);
		PlayerPrefs.Save();
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPInterstatial();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showVideoAd();
	}

	public void mainMenuClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
		Application.LoadLevel(0);
	}

	public void replayClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		// levelSelected is left as it was, so scene 1 reloads the level just cleared.
		Application.LoadLevel(1);
	}

	public void moreAppsClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showMoreApps();
	}

	public void nextMissionClicked()
	{
		// Caps the selection at 22, so an incremented value of 23 loads level 22 again.
		if(levelCleared > 22) {
			levelCleared = 22;
		}
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		PlayerPrefs.SetInt("levelSelected" , levelCleared);
		PlayerPrefs.Save();
		Application.LoadLevel(1);
	}
}
