// The engine's part: lays out each scene's objects as it loads and runs the player loop from the first scene.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Holds the main scene's header so that Main can still print its two labels after the layout
	/// has run.
	/// </summary>
	static OPSCenterHeader header;

	static void Scene(string name, Action layout)
	{
		// Engine.Load clears the old objects before it calls this wrapped layout, so the scene's
		// name is printed on each load, ahead of its objects.
		Engine.AddScene(name, () => { Console.WriteLine(name); layout(); });
	}

	static Text Label(string name)
	{
		Text text = new GameObject(name).AddComponent<Text>();
		// A disabled Text still gets Awake while its object is active. It gets no Start, Update or
		// OnGUI.
		text.enabled = false;
		return text;
	}

	static GameObject Hidden(string name)
	{
		GameObject gameObject = new GameObject(name);
		// GameObject.Find skips an inactive object, and the object gets no Awake until it is set
		// active.
		gameObject.active = false;
		return gameObject;
	}

	/// <summary>The build's scenes and the objects that each one holds.</summary>
	public static void AddScenes()
	{
		Scene("splash", () => new GameObject("Splash").AddComponent<splashscreen>());
		Scene("startup", () =>
		{
			new GameObject("Startup").AddComponent<startup>();
			Label("Loading Assets");
			Label("Loading Progress");
			Label("Let's Move");
		});
		Scene("intro", () =>
		{
			cameramovecutscene cutscene = new GameObject("Main Camera").AddComponent<cameramovecutscene>();
			cutscene.panelmsg = new GameObject("panelmsg");
			cutscene.soundfield = Hidden("soundfield");
			cutscene.panelmsg2 = Hidden("panelmsg2");
			new GameObject("Character").AddComponent<rotatecharacter>();
		});
		Scene("main", () =>
		{
			new GameObject("OPS Center").AddComponent<OPSCENTERStartup>();
			header = new GameObject("Header").AddComponent<OPSCenterHeader>();
			header.highscore = new GameObject("highscore").AddComponent<Text>();
			header.rank = new GameObject("rank").AddComponent<Text>();
		});
	}

	static void Main()
	{
		AddScenes();
		// LoadScene loads the splash scene at once, not at the end of a frame.
		Engine.LoadScene("splash");
		// Stops once a script has loaded the main scene or once 120 seconds of scaled game time
		// have passed.
		while (Application.loadedLevelName != "main" && Time.time < 120)
			Engine.Frame();
		// Loads happen at the end of a frame, so this frame gives the main scene's behaviours
		// their Awake, Start and first Update.
		Engine.Frame();
		Console.WriteLine(header.highscore.text);
		Console.WriteLine(header.rank.text);
	}
}
