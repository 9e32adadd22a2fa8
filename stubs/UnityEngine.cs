// Stand-in for the Unity engine: only the members the scripts call, no frames and no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public GameObject gameObject;
		
		public static MonoBehaviour FindObjectOfType(Type type) // first component of that type in the scene
		{
			return GameObject.scene.SelectMany(obj => obj.components).FirstOrDefault(type.IsInstanceOfType);
		}
		public void StartCoroutine(IEnumerator routine) { while(routine.MoveNext()); } // runs it through, without waiting
	}
	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;
		public bool activeSelf = true;
		
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			// Awake is not called here, unlike Unity, which runs it on AddComponent, so callers
			// call it themselves.
			T component = new T{gameObject = this};
			components.Add(component);
			return component;
		}
		/// <summary>
		/// Inactive objects are found too, unlike Unity, which finds only active ones.
		/// </summary>
		public static GameObject Find(string name) { return scene.Find(obj => obj.name == name); }
		public void SendMessage(string methodName) // calls it on each component, private ones too
		{
			foreach(MonoBehaviour component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
		public void SetActive(bool value) { activeSelf = value; }
	}
	public class WaitForSeconds { public WaitForSeconds(float seconds) {} }
	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Application { public static int loadedLevel; }
	public static class Random { public static float value{ get{return System.Random.Shared.NextSingle();} } }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class Time { public static float timeScale = 1f; }
	public static class PlayerPrefs // kept in memory
	{
		public static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}
