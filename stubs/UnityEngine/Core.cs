// Stand-in for Unity's static services: Time, Input, Debug, PlayerPrefs (kept in memory), Resources and
// Application (scene loading through Engine, internet reachability).
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		/// <summary>
		/// Only button 0 can read as held here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && Engine.mouseButton;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static void Save()
		{
		}

		public static void DeleteAll() => values.Clear();
	}

	public static class Resources
	{
		/// <summary>
		/// Only prefabs registered through Engine.Prefab are found, by exact name.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) =>
			Engine.prefabs.TryGetValue(path, out GameObject prefab) && systemTypeInstance.IsInstanceOfType(prefab) ? prefab : null;
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public class AsyncOperation
	{
		internal string name;
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		public static NetworkReachability internetReachability { get; internal set; } = MachineReachability();

		internal static NetworkReachability MachineReachability() =>
			NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static void LoadLevel(string name) => Engine.Load(name);

		/// <summary>
		/// The scene loads at the end of the first frame in which allowSceneActivation is true.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name) => Engine.pending = new AsyncOperation { name = name };
	}
}
