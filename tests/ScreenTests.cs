/*
 * Builds each screen through the example host, sends clicks or an Escape frame, and asserts on its
 * texts, PlayerPrefs, Time.timeScale, Application.loadedLevel and captured console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that no two tests share the engine stand-in's static state at once.
public class ScreenTests
{
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance per test, but these statics outlive it, so each test starts at
	/// time scale 1 with no level loaded; PlayerPrefs keeps its values between tests.
	/// </summary>
	public ScreenTests()
	{
		Time.timeScale = 1;
		Application.loadedLevel = -1;
		Console.SetOut(output);
	}

	/// <summary>
	/// Sets the prefs in memory only; PlayerPrefs.Save is never called, so PlayerPrefs.txt is not
	/// written.
	/// </summary>
	static void Save(int level, int reward, int cash, float time)
	{
		PlayerPrefs.SetInt("levelSelected", level);
		PlayerPrefs.SetInt("Level" + level + "Reward", reward);
		PlayerPrefs.SetInt("CurrentCash", cash);
		PlayerPrefs.SetFloat("timeSpentInGame", time);
	}

	[Fact]
	public void LevelCompletedPaysRewardAndUnlocksNextLevel()
	{
		Save(3, 500, 1000, 42.6f);
		PlayerPrefs.SetInt("Level4Locked", 1);
		LevelCompleted screen = Program.Build("LevelCompleted").GetComponent<LevelCompleted>();
		// 42.6 seconds is expected as 43, and the balance as 1000 + 500 = 1500.
		Assert.Equal(("REWARD: 500", "TIME: 43 seconds", "1500"), (screen.rewardText.text, screen.timeSpentText.text, screen.currentBucksText.text));
		Assert.Equal((1500, 0), (PlayerPrefs.GetInt("CurrentCash"), PlayerPrefs.GetInt("Level4Locked")));
	}

	[Theory]
	[InlineData(3, 4)]
	[InlineData(22, 22)]
	public void NextMissionSelectsNextLevelAndLoadsDrive(int cleared, int next)
	{
		// Clearing level 3 expects 4 to be selected, while clearing 22 expects 22 to stay; level 1
		// loads either way.
		Save(cleared, 0, 0, 0);
		Program.Deliver(Program.Build("LevelCompleted"), "nextMissionClicked");
		Assert.Equal(next, PlayerPrefs.GetInt("levelSelected"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelFailedShowsCashAndTimeAndKeepsCash()
	{
		Save(3, 500, 1000, 12.4f);
		LevelFailed screen = Program.Build("LevelFailed").GetComponent<LevelFailed>();
		Assert.Equal(("1000", "TIME: 12 seconds"), (screen.currentBucksText.text, screen.timeSpentText.text));
		Assert.Equal(1000, PlayerPrefs.GetInt("CurrentCash"));
	}

	[Theory]
	[InlineData("pauseClicked")]
	[InlineData("Escape")]
	public void PauseStopsGameAndResumeRestartsIt(string pause)
	{
		GameObject screen = Program.Build("Game");
		GameObject panel = screen.GetComponent<MainGameUIManager>().pauseGameObject.gameObject;
		RCCCarControllerV2 car = GameObject.Find("Car").GetComponent<RCCCarControllerV2>();
		// pauseClicked calls the handler directly; Escape instead holds the key down for one
		// Update.
		Program.Deliver(screen, pause);
		Assert.Equal((0f, true, false), (Time.timeScale, panel.activeSelf, car.enabled));
		Program.Deliver(screen, "resumeClicked");
		Assert.Equal((1f, false, true), (Time.timeScale, panel.activeSelf, car.enabled));
	}

	[Theory]
	[InlineData("Game")]
	[InlineData("LevelCompleted")]
	[InlineData("LevelFailed")]
	public void SharedButtonsClickAndLoadLevelOrReachMoreApps(string screenName)
	{
		GameObject screen = Program.Build(screenName);
		foreach ((string click, int level) in new[] { ("replayClicked", 1), ("mainMenuClicked", 0) })
		{
			// Pausing first sets the time scale to 0, so the assertion shows the click itself
			// restores 1.
			Program.Deliver(screen, "pauseClicked");
			Program.Deliver(screen, click);
			Assert.Equal((level, 1f), (Application.loadedLevel, Time.timeScale));
		}
		// Drops earlier output so only this click's button sound and ad line are compared.
		output.GetStringBuilder().Clear();
		Program.Deliver(screen, "moreAppsClicked");
		Assert.Equal("Sound: SoundManager plays\nAd: more apps\n", output.ToString());
	}

	[Fact]
	public void CameraCyclesThroughThreeViews()
	{
		GameObject screen = Program.Build("Game");
		RCCCarCamera view = Camera.main.GetComponent<RCCCarCamera>();
		// The first pair is the view after Start; three clicks step through the other two and
		// back.
		foreach ((float distance, float height) in new[] { (9.74f, 5.78f), (16.47f, 6.6f), (4.8f, 21.5f), (9.74f, 5.78f) })
		{
			Assert.Equal((distance, height), (view.distance, view.height));
			Program.Deliver(screen, "cameraClicked");
		}
	}

	[Fact]
	public void SirenClickFlipsItsAudioSource()
	{
		GameObject screen = Program.Build("Game");
		AudioSource siren = screen.GetComponent<MainGameUIManager>().siren.GetComponent<AudioSource>();
		// Two clicks must re-enable the siren, so the handler flips the flag.
		Program.Deliver(screen, "ToggleSiren");
		Assert.False(siren.enabled);
		Program.Deliver(screen, "ToggleSiren");
		Assert.True(siren.enabled);
	}
}
