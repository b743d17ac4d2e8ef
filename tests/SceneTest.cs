// The shared helper: a fresh engine for each test, and objects laid out as a scene holds them.
using System.Globalization;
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
