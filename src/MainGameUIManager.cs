/*
 * In-game controls. Escape and the pause button freeze play by disabling the current car's
 * controller, showing the pause panel and setting Time.timeScale to 0, and resume undoes all
 * three. Replay and main menu reset timeScale to 1 before loading scene 1 or 0, because timeScale
 * is global and the paused value would carry into the new scene. The camera button cycles the main
 * RCCCarCamera through three distance and height presets, and ToggleSiren flips the siren's
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainGameUIManager : MonoBehaviour
{
	public Image pauseGameObject;
	/// <summary>
	/// Current camera preset, from 1 to 3. Start sets it to 1 to match the distance and height it
	/// applies.
	/// </summary>
	int cameraPosition;
	public GameObject siren;

	void Start()
	{
		cameraPosition = 1;
		Camera.main.GetComponent<RCCCarCamera>().distance = 9.74f;
		Camera.main.GetComponent<RCCCarCamera>().height = 5.78f;
	}


	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape only pauses. Resuming needs resumeClicked.
			pauseClicked();
		}
	}

	//Event Manager

	public void pauseClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("ScriptManager").GetComponent<GameLogic>().currentCar.GetComponent<RCCCarControllerV2>().enabled=false;
		pauseGameObject.gameObject.SetActive(true);
		// A timeScale of 0 stops physics and scaled time. Update and UI input keep running, so the
		// pause panel's buttons stay usable.
		Time.timeScale = 0;
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showInterstitialAd();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showVideoAd();
	}

	public void resumeClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("ScriptManager").GetComponent<GameLogic>().currentCar.GetComponent<RCCCarControllerV2>().enabled=true;
		Time.timeScale = 1;
		pauseGameObject.gameObject.SetActive(false);
	}

	public void moreAppsClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("AdsInappManager").GetComponent<AdsInappManager>().showMoreApps();
	}

	public void replayClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		Time.timeScale = 1;
		Application.LoadLevel(1);
	}

	public void mainMenuClicked ()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
		GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}

	public void cameraClicked ()
	{
		// Cycles 1 to 2 to 3 and back to 1. For example, from 2 the camera moves to distance 4.8
		// and height 21.5. Any other value leaves the camera unchanged.
		if(cameraPosition == 1)
		{
			cameraPosition = 2;
			Camera.main.GetComponent<RCCCarCamera>().distance = 16.47f;
			Camera.main.GetComponent<RCCCarCamera>().height = 6.6f;
		}
		else
		if(cameraPosition == 2)
		{
			cameraPosition = 3;
			Camera.main.GetComponent<RCCCarCamera>().distance = 4.8f;
			Camera.main.GetComponent<RCCCarCamera>().height = 21.5f;
		}
		else
		if(cameraPosition == 3)
		{
			cameraPosition = 1;
			Camera.main.GetComponent<RCCCarCamera>().distance = 9.74f;
			Camera.main.GetComponent<RCCCarCamera>().height = 5.78f;
		}
	}



	public void ToggleSiren()
	{
		// Flips the AudioSource's enabled flag, which switches the siren's sound component off or
		// on.
		if (siren.GetComponent<AudioSource>().enabled)
		{
			siren.GetComponent<AudioSource>().enabled = false;
		}
		else if (!siren.GetComponent<AudioSource>().enabled)
		{
			siren.GetComponent<AudioSource>().enabled = true;
		}
	}

	}
