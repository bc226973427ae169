// Stand-in for the Unity engine: only the members this project calls.
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}
		public void Invoke (string methodName, float time)
		{
			// The delayed call runs on a thread-pool thread, unlike Unity, which calls it on the
			// main thread.
			Task.Delay ((int)(time * 1000)).ContinueWith (task => SendMessage (methodName));
		}
		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}
	public class Debug
	{
		public static void Log (object message)
		{
			MonoBehaviour.print (message);
		}
	}
	public class PlayerPrefs
	{
		static ConcurrentDictionary<string, int> ints = new ConcurrentDictionary<string, int> ();
		public static int GetInt (string key, int defaultValue)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}
	public class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static void LoadLevel (int index)
		{
			// This stub only logs, while Unity would load the scene.
			Debug.Log ("Loading level " + index);
		}
	}
}
namespace UnityEngine.SceneManagement
{
}
