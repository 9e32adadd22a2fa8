using UnityEngine;

public class GUIController : SingletonBehaviour<GUIController>
{
	public GameObject wonScreen;
	public GameObject gameOverScreen;
	
	public void GameOver(bool win) // show gameoverscreen or you won screen
	{
		(win ? wonScreen : gameOverScreen).SetActive(true);
	}
}
