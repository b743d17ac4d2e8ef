// Stand-in of the Unity engine's player loop and scene manager: the host's part. The host lists the build's
// scenes with a layout for each (scene files are not written), loads the first one, and runs frames. It also
// reports triggers, since the physics stand-in detects no collisions, and holds buttons down for Input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Unscaled seconds that one frame lasts.</summary>
		public static float frameTime = 0.02f;
		const float fixedStep = 0.02f;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(string name, Action layout)> buildScenes = new List<(string, Action)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static readonly Dictionary<string, int> held = new Dictionary<string, int>();
		static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
		internal static int frameCount;
		internal static double time, levelTime, realTime;
		static double fixedTime;
		static int pendingLevel = -1;
		static AsyncOperation pendingLoad;

		/// <summary>The last address that Application.OpenURL was given: there is no browser here.</summary>
		public static string openedURL { get; internal set; }

		/// <summary>Adds a scene to the build's list; its index is its place in the list.</summary>
		public static void AddScene(string name, Action layout)
		{
			buildScenes.Add((name, layout));
		}

		/// <summary>Loads a scene at once, as the engine loads the first scene.</summary>
		public static void LoadScene(string name)
		{
			Application.LoadLevel(name);
			if (pendingLevel >= 0)
				Load();
		}

		/// <summary>A scene-less object, as a prefab asset is: the loop never sees it, Instantiate clones it.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static void HoldButton(string buttonName, bool down)
		{
			if (!down)
				held.Remove(buttonName);
			else
				held.TryAdd(buttonName, frameCount + 1);
		}

		/// <summary>Both objects' behaviours get OnTriggerEnter with the other one's Collider.</summary>
		public static void EnterTrigger(GameObject entering, GameObject trigger)
		{
			Touch(trigger, entering);
			Touch(entering, trigger);
		}

		public static void Run(float seconds)
		{
			for (double end = realTime + seconds - 1e-6; realTime < end; )
				Frame();
		}

		public static void Frame()
		{
			frameCount++;
			float delta = frameTime * Time.timeScale;
			realTime += frameTime;
			time += delta;
			levelTime += delta;
			fixedTime += delta;
			Time.deltaTime = delta;
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.awoken && behaviour.gameObject.active)
				{
					behaviour.awoken = true;
					Send(behaviour, "Awake", false);
				}
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.awoken && !behaviour.started && Live(behaviour))
				{
					behaviour.started = true;
					Send(behaviour, "Start", true);
				}
			for (; fixedTime >= fixedStep - 1e-9; fixedTime -= fixedStep)
			{
				Time.deltaTime = fixedStep;
				Broadcast("FixedUpdate");
				foreach (GameObject gameObject in scene.ToArray())
					if (gameObject.active)
						gameObject.GetComponent<Rigidbody>()?.Step(fixedStep);
			}
			Time.deltaTime = delta;
			Broadcast("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (!coroutine.done && coroutine.Ready)
					coroutine.Step();
			coroutines.RemoveAll(c => c.done);
			Broadcast("OnGUI");
			foreach (GameObject gameObject in destroyed)
			{
				scene.Remove(gameObject);
				Stop(c => c.owner.gameObject == gameObject);
			}
			destroyed.Clear();
			if (pendingLevel >= 0)
				Load();
		}

		public static void Reset()
		{
			Stop(c => true);
			scene.Clear();
			buildScenes.Clear();
			destroyed.Clear();
			held.Clear();
			PlayerPrefs.DeleteAll();
			frameCount = 0;
			time = levelTime = realTime = fixedTime = 0;
			pendingLevel = -1;
			openedURL = null;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			GUI.color = Color.white;
			GUI.depth = 0;
		}

		internal static AsyncOperation RequestLoad(int index, string name = null)
		{
			pendingLoad = new AsyncOperation();
			if (index >= 0 && index < buildScenes.Count)
				pendingLevel = index;
			else
				Console.Error.WriteLine("Level '" + (name ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings.");
			return pendingLoad;
		}

		static void Load()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			Stop(c => true);
			scene.Clear();
			destroyed.Clear();
			levelTime = 0;
			Application.loadedLevel = index;
			Application.loadedLevelName = buildScenes[index].name;
			pendingLoad.isDone = true;
			buildScenes[index].layout();
		}

		internal static void Stop(Predicate<Coroutine> which)
		{
			foreach (Coroutine coroutine in coroutines.Where(c => which(c)))
				coroutine.done = true;
			coroutines.RemoveAll(which);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.active;
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && Live(behaviour))
					Send(behaviour, message, false);
		}

		static void Touch(GameObject target, GameObject other)
		{
			Collider collider = other.GetComponent<Collider>();
			if (target.active)
				foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
					Send(behaviour, "OnTriggerEnter", true, collider);
		}

		/// <summary>Calls a message by name, public or not; an exception is written out and the frame goes on.</summary>
		static void Send(MonoBehaviour behaviour, string message, bool coroutine, params object[] args)
		{
			MethodInfo method = Message(behaviour.GetType(), message, args.Length);
			if (method == null)
				return;
			try
			{
				object result = method.Invoke(behaviour, args);
				if (coroutine && result is IEnumerator routine)
					behaviour.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static MethodInfo Message(Type type, string name, int parameters)
		{
			if (!messages.TryGetValue((type, name, parameters), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
				messages[(type, name, parameters)] = method;
			}
			return method;
		}
	}
}
