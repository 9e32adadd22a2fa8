using System;
using UnityEngine;
using Xunit;

public class GameManagerTests
{
	GameManager gameManager;
	
	string Capture(Action action) // what the ad stand-ins print
	{
		var output = new System.IO.StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString();
	}
	void AssertOneAd(string placement, Action action) // 20 tries, so both branches of Random.value run
	{
		for(int i = 0; i < 20; i++)
		{
			string output = Capture(action);
			// The != acts as exclusive or: each call must print either the PlayHaven request for
			// this placement or a Heyzap show, never both and never neither.
			Assert.True(output.Contains("content for " + placement) != output.Contains("Heyzap: show"));
		}
	}
	[Fact]
	public void Awake()
	{
		string output = Capture(() => gameManager = Program.LoadScene());
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		foreach(string line in new string[]{"Heyzap: start", "Heyzap: fetch default", "mainmenu", "gameover", "gamelaunch", "levelads", "content for PHMainMenu"})
			Assert.Contains(line, output);
	}
	[Fact]
	public void Coins()
	{
		Awake();
		gameManager.AddCoins(5);
		gameManager.AddCoins(10);
		Assert.Equal(15, gameManager.coins);
	}
	[Fact]
	public void HighScores()
	{
		Awake();
		// With three slots, the scores 20, 50, 10, 40, 30 must end as the top three in descending
		// order, and 10 and 20 are dropped.
		gameManager.savedHighScores = 3;
		foreach(int score in new int[]{20, 50, 10, 40, 30}) gameManager.AddHightScore(score);
		Assert.Equal(new int[]{50, 40, 30}, gameManager.highScore);
		Assert.Equal(50, gameManager.bestScore);
		Assert.Equal(gameManager.highScore, PlayerPrefsX.intArrays["HighScore"]);
	}
	[Fact]
	public void Weapons()
	{
		Awake();
		Assert.True(gameManager.CheckIfWeaponAvailable(0) && gameManager.CheckIfWeaponAvailable(7));
		Assert.False(gameManager.CheckIfWeaponAvailable(1));
	}
	[Fact]
	public void GameOver()
	{
		Awake();
		GUIController gui = SingletonBehaviour<GUIController>.Instance;
		gameManager.GameOver(false);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(gui.gameOverScreen.activeSelf && !gui.wonScreen.activeSelf);
		// Setting the level to 2 makes the saved key "WonLevel2"; it is reset to 0 straight after,
		// since Application.loadedLevel is static and other tests share it.
		Application.loadedLevel = 2;
		gameManager.GameOver(true);
		Application.loadedLevel = 0;
		Assert.Equal(1, PlayerPrefs.ints["WonLevel2"]);
		Assert.True(gui.wonScreen.activeSelf);
		AssertOneAd("PHGameOver", () => gameManager.GameOver(false));
		AssertOneAd("PHLevelAds", () => gameManager.GameOver(true));
	}
	[Fact]
	public void LevelLoaded()
	{
		Awake();
		// GameOver leaves timeScale at 0, so zeroing it first makes the check show that
		// OnLevelWasLoaded sets it back to 1.
		Time.timeScale = 0f;
		// SendMessage reaches the handler by name through reflection, even if it is private.
		gameManager.gameObject.SendMessage("OnLevelWasLoaded");
		Assert.Equal(1f, Time.timeScale);
	}
	[Fact]
	public void AppResume()
	{
		Awake();
		AssertOneAd("PHGameLaunch", gameManager.AppResume);
	}
}
