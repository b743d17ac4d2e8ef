// The shared helper: a fresh engine for each test, and objects laid out as a scene holds them.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
	}

	protected static GameObject Obj(string name, bool active = true, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.active = active;
		return gameObject;
	}

	protected static GameObject[] Shown(params string[] names)
	{
		return names.Select(n => Obj(n)).ToArray();
	}

	protected static GameObject Collider(string name, string tag = "Untagged")
	{
		GameObject gameObject = Obj(name, tag: tag);
		gameObject.AddComponent<Collider>();
		return gameObject;
	}

	/// <summary>How far the object has turned about the world's up axis, in degrees from 0 to 360.</summary>
	protected static double Turned(Transform transform)
	{
		return (Math.Atan2(transform.forward.x, transform.forward.z) * 180 / Math.PI + 360) % 360;
	}

	protected static T Add<T>(string name = "Scripts") where T : Component, new()
	{
		return Obj(name).AddComponent<T>();
	}

	protected static Text Label(string name, string text = "")
	{
		Text label = Add<Text>(name);
		label.text = text;
		return label;
	}

	/// <summary>The build's list of scenes, each laid out empty.</summary>
	protected static void Scenes(params string[] names)
	{
		foreach (string name in names)
			Engine.AddScene(name, () => { });
	}
}
