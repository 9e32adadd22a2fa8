// Stand-ins for the Chartboost, Heyzap and PlayHaven ad SDKs: they show nothing and print what they were asked.
using UnityEngine;

namespace Chartboost
{
	public class CBBinding
	{
		public static void cacheInterstitial(string location) { Debug.Log("Chartboost: cacheInterstitial " + location); }
	}
}
public class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(int flags) { Debug.Log("Heyzap: start " + flags); }
}
public class HZInterstitialAd
{
	public static void fetch(string tag) { Debug.Log("Heyzap: fetch " + tag); }
	public static void show(string tag) { Debug.Log("Heyzap: show " + tag); }
}
public class PlayHavenContent : MonoBehaviour
{
	public void RequestPlayHavenContent() { Debug.Log("PlayHaven: content for " + gameObject.name); }
}
