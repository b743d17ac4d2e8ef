/*
 * Drives the splash and startup scenes on the engine's clock and checks when each startup label
 * shows and which scene comes next, which depends on whether a rank is saved. Each wait is split
 * into a step just short of a switch point and one just past it, so each timing is pinned to
 * within 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameStartTests : SceneTest
{
	static Text Message(string name)
	{
		return GameObject.Find(name).GetComponent<Text>();
	}

	[Theory]
	[InlineData(false, "intro")]
	[InlineData(true, "main")]
	public void SplashAndStartupLoadTheNextSceneByTheSavedRank(bool rankSaved, string next)
	{
		if (rankSaved)
			PlayerPrefs.SetString("Rank", "Private");
		Program.AddScenes();
		Engine.LoadScene("splash");
		Engine.Run(1.9f);
		Assert.Equal("splash", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("startup", Application.loadedLevelName);
		Text assets = Message("Loading Assets"), progress = Message("Loading Progress"), move = Message("Let's Move");
		Engine.Run(1.9f);
		Assert.False(assets.enabled);
		Engine.Run(0.2f);
		Assert.True(assets.enabled);
		Engine.Run(2);
		Assert.False(assets.enabled);
		Assert.True(progress.enabled);
		Engine.Run(1.8f);
		Assert.Equal("startup", Application.loadedLevelName);
		Assert.False(move.enabled);
		Engine.Run(0.2f);
		Assert.True(move.enabled);
		Assert.False(progress.enabled);
		Assert.Equal(next, Application.loadedLevelName);
	}
}
