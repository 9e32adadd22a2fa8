using UnityEngine;

public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;
	
	public static T Instance{ // the scene's one T, found on first use and kept
		get{
			// If nothing is found this stays null, so the search repeats on every call.
			if(_instance == null) _instance = (T)FindObjectOfType(typeof(T));
			return _instance;
		}
	}
}
