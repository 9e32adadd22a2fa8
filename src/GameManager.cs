using UnityEngine;
using Chartboost;
using System.Collections;
using System.Collections.Generic;

public class GameManager : SingletonBehaviour<GameManager> 
{
	private List<int> _highScore = new List<int>();
	private int _coins;
	public int savedHighScores = 5;
	
	public GameObject coinPrefab;
	
	private List<int> _availableWeapons = new List<int>{0, 7}; // weapons you can use (without buyng): 0 - A10; 7 - AG3;
	public int selectedWeaponId = 1;
	
	public bool inMenu = false;
	public bool debugMode = false;
	
	private static bool objCreated = false;
	
	public List<int> highScore{ // setter/getter of highscores
		get{return _highScore;}
	}
	public int bestScore{ // short code for bestscore
		// Returns 0 when no score has been recorded yet.
		get{return _highScore.Count > 0 ? _highScore[0] : 0;}
	}
	public int coins{
		get{return _coins;}
	}
	
	public void Awake () 
	{	
		Screen.sleepTimeout = SleepTimeout.NeverSleep; // needed for iOS/Android devices to avoid automatic blackout while playing.
		
		// Init essentials for Heyzap
		HeyzapAds.start(HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch("default");
		
		// Init essentials for Chartboost
		Chartboost.CBBinding.cacheInterstitial("Sniper3D_mainmenu"); // initialize the Chartboost CacheInterstitaial method on awake with "Sniper3D_mainmenu" as the location (tracking purposes)
		Chartboost.CBBinding.cacheInterstitial("Sniper3D_gameover"); // the same with location Sniper3D_gameover
		Chartboost.CBBinding.cacheInterstitial("Sniper3D_gamelaunch"); // Sniper3D_gamelaunch
		Chartboost.CBBinding.cacheInterstitial("Sniper3D_levelads"); // Sniper3D_levelads
		
		if(Application.loadedLevel == 0)
		{
			if(Random.value <= 1f)
			{
				GameObject.Find("PHMainMenu").SendMessage("RequestPlayHavenContent"); // if the current level is the mainmenu, show the interstitial
			}else{
				HZInterstitialAd.show("default"); // regular Heyzap interstitial show handler
			}	
		}
	}

	private void SortHightScore()
	{	
		// Sorts descending, so index 0 always holds the best score; bestScore and the trimming in
		// SaveHighScore both rely on this order.
		_highScore.Sort( delegate(int s1, int s2) { return s2.CompareTo(s1);} ); // sorting a list of highscores, this is not perfect maned
	}
	public void AddCoins(int amount) // general, adding coins when killing enemy
	{
		_coins += amount;			
	}
	public void AddHightScore(int score) // add the playet score to the highscore list
	{
		_highScore.Add(score);
		
		if(_highScore.Count > 1) SortHightScore();

		SaveHighScore();
	}
	private void SaveHighScore() // save highscores in PlayerPrefsX using .ToArray
	{
		if(_highScore.Count > 0 && savedHighScores > 0)
		{
			// Only persists when there is at least one score, so an empty list never overwrites
			// the stored array.
			PlayerPrefsX.SetIntArray("HighScore", _highScore.GetRange(0, _highScore.Count < savedHighScores ? _highScore.Count : savedHighScores).ToArray());
		}
		// Trims the in-memory list to the saved limit, e.g. 6 scores with savedHighScores 5 keeps
		// the top 5. A negative savedHighScores makes GetRange throw.
		_highScore = _highScore.GetRange(0, _highScore.Count < savedHighScores ? _highScore.Count : savedHighScores); // lastly, making sure to save only the percised amount of highscores ! :D 
	}
	public bool CheckIfWeaponAvailable(int weaponId) // to check if a weapon can be selected
	{
		return _availableWeapons.Exists( delegate (int i){return i == weaponId;} );
	}
	public void GameOver(bool win)
	{
		if(win)
		{
			Debug.Log("LEVEl saved");
			SingletonBehaviour<GameSettings>.Instance.SaveWonLevel(); // if the game was won, save the level as won!
			// Splits roughly half and half between the PlayHaven object and Heyzap. The scene must
			// contain a "PHLevelAds" object, or Find returns null and SendMessage throws.
			if(Random.value <= 0.50f)
			{
				GameObject.Find("PHLevelAds").SendMessage("RequestPlayHavenContent");
			}else{
				HZInterstitialAd.show("default");
			}
			
		}else{
			if(Random.value <= 0.50f)
			{
				GameObject.Find("PHGameOver").SendMessage("RequestPlayHavenContent");
			}else{
				HZInterstitialAd.show("default");
			}
		}
		StartCoroutine(DelayedGameOver(win));
	}
	
	IEnumerator DelayedGameOver(bool win)
	{
		// WaitForSeconds uses scaled time, so this delay only finishes while timeScale is above
		// zero.
		yield return new WaitForSeconds(2f);
		Time.timeScale = 0f; // pausing game, to avoid noises, also this is a lit bit stupid to keep sounds on for a pausedGame, or the player may get killed during gameover-screen
		SingletonBehaviour<GUIController>.Instance.GameOver(win); // show gameoverscreem or you won screen
	}
	void OnLevelWasLoaded()
	{ // good to use when resuming level or whatever if things have pause
		// Undoes the zero time scale set by DelayedGameOver; without it the next loaded level
		// would stay frozen.
		Time.timeScale = 1f;
	}
	public void AppResume() // when the app resumes fronm minimized state, show an interstitial
	{
		if(Random.value <= 0.50f)
		{
			GameObject.Find("PHGameLaunch").SendMessage("RequestPlayHavenContent");
		}else{
			HZInterstitialAd.show("default");
		}
	}
}
