// The start: does Unity's part, building the scene's objects and waking the GameManager.
using UnityEngine;

public class Program
{
	public static GameManager LoadScene()
	{
		// Tests look for these names in the ad log, for example "content for PHGameOver".
		foreach(string name in new string[]{"PHMainMenu", "PHLevelAds", "PHGameOver", "PHGameLaunch"})
			new GameObject(name).AddComponent<PlayHavenContent>();
		new GameObject("GameSettings").AddComponent<GameSettings>();
		GUIController gui = new GameObject("GUIController").AddComponent<GUIController>();
		gui.wonScreen = new GameObject("WonScreen");
		gui.gameOverScreen = new GameObject("GameOverScreen");
		gui.wonScreen.SetActive(false); // screens are hidden until the game is over
		gui.gameOverScreen.SetActive(false);
		// Created last, so the other objects exist before Awake runs.
		GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();
		// Called by hand, because AddComponent here never runs Awake.
		gameManager.Awake();
		return gameManager;
	}
	static void Main()
	{
		LoadScene();
	}
}
