using UnityEngine;

public class GameSettings : SingletonBehaviour<GameSettings>
{
	public void SaveWonLevel() // save the loaded level as won
	{
		// The key is per level; for example, level 2 gives WonLevel2.
		PlayerPrefs.SetInt("WonLevel" + Application.loadedLevel, 1);
	}
}
