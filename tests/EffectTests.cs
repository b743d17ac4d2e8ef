/*
 * Runs effect scripts in the stub engine's frames and checks their results within small
 * tolerances. A door must move and creak only for the Player-tagged object and then be removed. A
 * pickup and a water trigger must likewise react to the player only. A material's slice amount
 * must ping-pong, a material's alpha must rise, and the GUI must fade out. Objects must be
 * destroyed or hidden after set delays.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
	[Fact]
	public void DoorRisesAlongItsUpAxisForThePlayerAndGoes()
	{
		Door door = Add<Door>("Gate");
		// Euler(0, 0, 90) turns the local up axis (0, 1, 0) to (-1, 0, 0), so the door's rise
		// shows up as a falling x.
		door.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 90));
		AudioSource creak = door.gameObject.AddComponent<AudioSource>();
		// 88200 samples at 44100 Hz make a 2-second clip, so isPlaying stays true for 2 real
		// seconds after Play.
		creak.clip = AudioClip.Create("creak", 88200, 1, 44100, false);
		Engine.Frame();
		// The crate's entry must neither move the door nor start its sound.
		Engine.EnterTrigger(Collider("Crate"), door.gameObject);
		Engine.Run(1);
		Assert.False(creak.isPlaying);
		Assert.Equal(0, door.transform.position.x);
		Engine.EnterTrigger(Collider("Player", "Player"), door.gameObject);
		Assert.True(creak.isPlaying);
		Engine.Run(1);
		// One second of rising takes x to about -1, which means about one unit per second along
		// the door's local up axis.
		Assert.InRange(door.transform.position.x, -1.03f, -0.97f);
		// Counting from the player's entry, the door still exists at 6.9 s and is gone by 7.1 s.
		Engine.Run(5.9f);
		Assert.NotNull(GameObject.Find("Gate"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Gate"));
	}

	[Fact]
	public void PickUpsAndWaterAnswerOnlyThePlayer()
	{
		GameObject pickup = Add<DestroyGameObject>("Pickup").gameObject;
		watertrigger water = Add<watertrigger>("Water Trigger");
		water.water1 = Obj("water1");
		GameObject crate = Collider("Crate"), player = Collider("Player", "Player");
		Engine.Frame();
		Engine.EnterTrigger(crate, pickup);
		Engine.EnterTrigger(crate, water.gameObject);
		Engine.Frame();
		Assert.NotNull(GameObject.Find("Pickup"));
		// After the crate's entry, water1 is still active. Only the player's entry below turns it
		// off.
		Assert.True(water.water1.active);
		Engine.EnterTrigger(player, pickup);
		Engine.EnterTrigger(player, water.gameObject);
		Engine.Frame();
		Assert.Null(GameObject.Find("Pickup"));
		Assert.False(water.water1.active);
	}

	[Fact]
	public void DissolvePingPongsTheSliceAmount()
	{
		Renderer body = Add<Renderer>("Corpse");
		body.gameObject.AddComponent<dissolve>();
		Engine.Run(0.3f);
		// At 0.3 s the slice amount is about 0.3, and at 1.5 s it is about 0.5. Both match a
		// ping-pong of length 1, where 1 − |1.5 − 1| = 0.5.
		Assert.InRange(body.material.GetFloat("_SliceAmount"), 0.29f, 0.31f);
		Engine.Run(1.2f);
		Assert.InRange(body.material.GetFloat("_SliceAmount"), 0.49f, 0.51f);
	}

	[Fact]
	public void FadeRaisesTheAlphaOverOneSecondOnceItWakes()
	{
		Renderer ghost = Add<Renderer>("Ghost");
		ghost.material.color = new Color(1, 1, 1, 0);
		ghost.gameObject.AddComponent<fade>();
		Engine.Run(0.5f);
		// Halfway through the one-second fade, the alpha is about 0.5. After 1.1 s it must be
		// exactly 1.
		Assert.InRange(ghost.material.color.a, 0.4f, 0.6f);
		Engine.Run(0.6f);
		Assert.Equal(1, ghost.material.color.a);
	}

	[Fact]
	public void ScreenFadesOutOverTheGui()
	{
		Add<cameraguifadeout>("Camera");
		Engine.Run(5);
		// At 5 s the alpha is half, and by 11 s it is full. The depth of -1000 is expected by
		// then.
		Assert.InRange(GUI.color.a, 0.49f, 0.51f);
		Assert.Equal(-1000, GUI.depth);
		Engine.Run(6);
		Assert.Equal(1, GUI.color.a);
	}

	[Fact]
	public void TimedCleanUp()
	{
		Add<fivesecdestroy>("Two");
		Add<WaitandDestroy>("Twenty");
		Add<missionstartgui>();
		GameObject text = Obj("Mission Start", tag: "MissionStartText");
		// Each pair of runs brackets one deadline. "Two" goes between 1.9 and 2.1 s, the tagged
		// text is hidden between 9.9 and 10.1 s, and "Twenty" goes between 19.9 and 20.1 s.
		Engine.Run(1.9f);
		Assert.NotNull(GameObject.Find("Two"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Two"));
		Engine.Run(7.8f);
		Assert.True(text.active);
		Engine.Run(0.2f);
		Assert.False(text.active);
		Engine.Run(9.8f);
		Assert.NotNull(GameObject.Find("Twenty"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Twenty"));
	}
}
