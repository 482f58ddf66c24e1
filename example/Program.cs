// The example host plays the engine's part: it builds the screen that its first argument names,
// delivers the other arguments as input and prints what the screen shows.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		GameObject screen = Build(args[0]);
		for (int i = 1; i < args.Length; i++)
			Deliver(screen, args[i]);
		foreach (string name in new[] { "Reward", "CurrentBucks", "TimeSpent" })
			if (GameObject.Find(name) is GameObject shown)
				Console.WriteLine(name + ": " + shown.GetComponent<Text>().text);
		Console.WriteLine("Time scale: " + Time.timeScale + ", loaded level: " + Application.loadedLevel);
		MainGameUIManager game = screen.GetComponent<MainGameUIManager>();
		if (game != null)
			Console.WriteLine("Camera: " + Camera.main.GetComponent<RCCCarCamera>().distance + " / " + Camera.main.GetComponent<RCCCarCamera>().height
				+ ", pause panel shown: " + game.pauseGameObject.gameObject.activeSelf
				+ ", car controller enabled: " + GameObject.Find("Car").GetComponent<RCCCarControllerV2>().enabled
				+ ", siren enabled: " + game.siren.GetComponent<AudioSource>().enabled);
	}

	// Builds the screen in a fresh scene, wired as its scene is, and sends Start.
	public static GameObject Build(string screenName)
	{
		GameObject.NewScene();
		Add<SoundManager>("SoundManager").gameObject.AddComponent<AudioSource>();
		Add<CrossPromotion>("CrossPromotion");
		Add<AdsInappManager>("AdsInappManager");
		GameObject screen = new GameObject(screenName);
		if (screenName == "Game")
		{
			Add<GameLogic>("ScriptManager").currentCar = Add<RCCCarControllerV2>("Car").gameObject;
			Add<Camera>("Main Camera").gameObject.AddComponent<RCCCarCamera>();
			MainGameUIManager game = screen.AddComponent<MainGameUIManager>();
			game.pauseGameObject = Add<Image>("PausePanel");
			game.pauseGameObject.gameObject.SetActive(false);
			game.siren = Add<AudioSource>("Siren").gameObject;
		}
		else if (screenName == "LevelCompleted")
		{
			LevelCompleted completed = screen.AddComponent<LevelCompleted>();
			completed.rewardText = Add<Text>("Reward");
			completed.currentBucksText = Add<Text>("CurrentBucks");
			completed.timeSpentText = Add<Text>("TimeSpent");
		}
		else
		{
			LevelFailed failed = screen.AddComponent<LevelFailed>();
			failed.currentBucksText = Add<Text>("CurrentBucks");
			failed.timeSpentText = Add<Text>("TimeSpent");
		}
		screen.SendMessage("Start");
		return screen;
	}

	// One frame's input: Escape presses that key while Update runs; a handler's name clicks its button.
	public static void Deliver(GameObject screen, string input)
	{
		bool escape = input == "Escape";
		Input.keyDown = escape ? KeyCode.Escape : KeyCode.None;
		screen.SendMessage(escape ? "Update" : input);
		Input.keyDown = KeyCode.None;
	}

	static T Add<T>(string objectName) where T : Component, new() => new GameObject(objectName).AddComponent<T>();
}
