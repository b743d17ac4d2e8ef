// Stand-in of the Unity engine's static services that the scripts call: Time, Application (scene loads at the
// end of the frame; OpenURL keeps the address, as there is no browser), PlayerPrefs (held for the run), Input
// (the buttons that the host holds down), Screen and GUI (the renderer's stand-in draws nothing), and the
// coroutine yield types.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }

		public static float time { get { return (float) Engine.time; } }

		public static float timeSinceLevelLoad { get { return (float) Engine.levelTime; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name)
		{
			LoadLevelAsync(name);
		}

		public static void LoadLevel(int index)
		{
			Engine.RequestLoad(index);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return Engine.RequestLoad(Engine.buildScenes.FindIndex(s => s.name == name), name);
		}

		public static void OpenURL(string url)
		{
			Engine.openedURL = url;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static string GetString(string key) { return saved.GetValueOrDefault(key) as string ?? ""; }

		public static void SetString(string key, string value) { saved[key] = value; }

		public static int GetInt(string key) { return saved.GetValueOrDefault(key) is int value ? value : 0; }

		public static void SetInt(string key, int value) { saved[key] = value; }

		public static bool HasKey(string key) { return saved.ContainsKey(key); }

		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Input
	{
		/// <summary>
		/// Any button name is accepted here, while Unity throws for a name that its input settings
		/// do not define.
		/// </summary>
		public static bool GetButton(string buttonName) { return Engine.held.ContainsKey(buttonName); }

		public static bool GetButtonDown(string buttonName)
		{
			return Engine.held.TryGetValue(buttonName, out int frame) && frame == Engine.frameCount;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed, unlike Unity, which reports the current window size.
		/// </summary>
		public static int width { get { return 1280; } }

		public static int height { get { return 720; } }
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForSecondsRealtime : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSecondsRealtime(float time)
		{
			seconds = time;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		object wait;
		int waitFrame;
		double waitUntil;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
			done = routine == null;
		}

		internal bool Ready
		{
			get
			{
				if (wait is WaitForSeconds)
					return Engine.time >= waitUntil - 1e-6;
				if (wait is WaitForSecondsRealtime)
					return Engine.realTime >= waitUntil - 1e-6;
				if (wait is Coroutine coroutine)
					return coroutine.done;
				if (wait is AsyncOperation operation)
					return operation.isDone;
				return Engine.frameCount > waitFrame;
			}
		}

		internal void Step()
		{
			try
			{
				done = !routine.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				done = true;
			}
			wait = done ? null : routine.Current;
			waitFrame = Engine.frameCount;
			if (wait is WaitForSeconds delay)
				waitUntil = Engine.time + delay.seconds;
			if (wait is WaitForSecondsRealtime realtime)
				waitUntil = Engine.realTime + realtime.seconds;
		}
	}
}
