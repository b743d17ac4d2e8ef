/*
 * Checks spawners, city traffic, helicopter scripts, the airstrike timeline and spinning parts. It
 * runs the engine for set times and reads clones, velocities, positions, rotations and active
 * flags. The helpers add a component from a runtime Type so one theory can cover several classes,
 * make a Rigidbody object carrying a behaviour, and compare floats within 0.01.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class VehicleTests : SceneTest
{
	/// <summary>
	/// AddComponent is called through reflection because the type comes from theory data at run
	/// time.
	/// </summary>
	static MonoBehaviour Add(Type type, GameObject gameObject)
	{
		return (MonoBehaviour) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
	}

	static Rigidbody Body<T>(string name) where T : MonoBehaviour, new()
	{
		Rigidbody body = Obj(name).AddComponent<Rigidbody>();
		body.gameObject.AddComponent<T>();
		return body;
	}

	static void Near(float expected, float actual)
	{
		Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
	}

	/// <summary>
	/// A spawner clones only while the Flesh count is inside its band. For example, SpawnSystem
	/// clones at 1 and 11 enemies but not at 0 or 12, and the seconds set how many clones exist by
	/// then.
	/// </summary>
	[Theory]
	[InlineData(typeof(SpawnSystem), 1, 6, 6)]
	[InlineData(typeof(SpawnSystem), 11, 0.8f, 1)]
	[InlineData(typeof(SpawnSystem), 0, 6, 0)]
	[InlineData(typeof(SpawnSystem), 12, 6, 0)]
	[InlineData(typeof(Spawner), 4, 12.1f, 4)]
	[InlineData(typeof(Spawner), 11, 3.1f, 1)]
	[InlineData(typeof(Spawner), 3, 12.1f, 0)]
	[InlineData(typeof(Spawner), 12, 12.1f, 0)]
	[InlineData(typeof(spawncancermonsterv1), 2, 10.1f, 2)]
	[InlineData(typeof(spawncancermonsterv1), 10, 5.1f, 1)]
	[InlineData(typeof(spawncancermonsterv1), 1, 10.1f, 0)]
	[InlineData(typeof(spawncancermonsterv1), 11, 10.1f, 0)]
	[InlineData(typeof(spawncancermonsterv2), 1, 11.9f, 0)]
	[InlineData(typeof(spawncancermonsterv2), 1, 14.1f, 2)]
	[InlineData(typeof(spawncancermonsterv2), 11, 12.1f, 1)]
	[InlineData(typeof(spawncancermonsterv2), 0, 14.1f, 0)]
	[InlineData(typeof(spawncancermonsterv2), 12, 14.1f, 0)]
	public void SpawnersCloneOnlyWhileTheEnemyCountIsInTheirBand(Type spawnerType, int enemies, float seconds, int spawned)
	{
		for (int i = 0; i < enemies; i++)
			Obj("Enemy", tag: "Flesh");
		GameObject prefab = Engine.Prefab("Monster");
		// The Spawned tag lets clones be counted apart from the Flesh enemies.
		prefab.tag = "Spawned";
		MonoBehaviour spawner = Add(spawnerType, Obj("Spawner"));
		spawner.transform.position = new Vector3(5, 1, 0);
		spawnerType.GetField("prefab").SetValue(spawner, prefab.transform);
		Engine.Run(seconds);
		GameObject[] clones = GameObject.FindGameObjectsWithTag("Spawned");
		Assert.Equal(spawned, clones.Length);
		Assert.All(clones, c => Assert.Equal("Monster(Clone)", c.name));
		Assert.All(clones, c => Assert.True(c.transform.position.x == 5 && c.transform.position.y == 1 && c.transform.position.z == Math.Round(c.transform.position.z)));
		// Only SpawnSystem is expected to destroy its own object, and only after more than five
		// seconds.
		Assert.Equal(spawnerType == typeof(SpawnSystem) && seconds > 5, GameObject.Find("Spawner") == null);
	}

	[Fact]
	public void CityDriveRollsAfterTenSecondsAndStopsAtTheStopTrigger()
	{
		Scenes("Citytest", "Citywalkthrough");
		Engine.LoadScene("Citytest");
		Rigidbody car = Body<CityDriveMovement>("Car");
		car.gameObject.AddComponent<Collider>();
		GameObject panel = car.GetComponent<CityDriveMovement>().endmissionpanel = Obj("endmissionpanel", false);
		GameObject[] hud = Shown("Master Mobile Controls", "Pause", "Crosshair(Clone)", "Weapon Name", "Rank", "RankPanel", "Weapon Text");
		GameObject wall = Collider("Wall"), stop = Collider("Stop Zone", "Stop");
		// The car is expected still at z 0 at 9.9 s and moving by 10.1 s, then advancing about
		// 0.075 per frame.
		Engine.Run(9.9f);
		Assert.Equal(0, car.transform.position.z);
		Engine.Run(0.2f);
		float z = car.transform.position.z;
		Engine.Frame();
		Near(z + 0.075f, car.transform.position.z);
		Engine.EnterTrigger(car.gameObject, wall);
		Engine.Frame();
		Assert.False(panel.active);
		Assert.All(hud, g => Assert.True(g.active));
		// With timeScale at 0.5 beforehand, the stop is shown setting it to 0, and the scene
		// change about five seconds later sets it back to 1.
		Time.timeScale = 0.5f;
		Engine.EnterTrigger(car.gameObject, stop);
		Assert.True(panel.active);
		Assert.All(hud, g => Assert.False(g.active));
		Engine.Run(4.9f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Citytest", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Citywalkthrough", Application.loadedLevelName);
	}

	[Fact]
	public void TrafficIsPushedAlongItsOwnAxes()
	{
		Rigidbody heli = Body<CityDriveHelis>("Heli"), ah = Body<CityMovementAH>("AH"), truck = Body<CityMovementTruck>("Truck"), car = Body<CityMovementCars>("Car");
		truck.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		GameObject wreck = car.GetComponent<CityMovementCars>().cardestroyed = Obj("cardestroyed", false);
		Engine.Run(1);
		Near(-12, heli.velocity.z);
		Near(-1.2f, ah.velocity.z);
		Near(-1.2f, truck.velocity.z);
		Near(9.2f, car.velocity.z);
		// The wreck object is expected to show near 5 s, and the heli to be destroyed near 35 s.
		Engine.Run(3.9f);
		Assert.False(wreck.active);
		Engine.Run(0.2f);
		Assert.True(wreck.active);
		Engine.Run(29.8f);
		Assert.NotNull(GameObject.Find("Heli"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Heli"));
	}

	[Fact]
	public void HelicoptersTakeOffCrashAndLand()
	{
		Scenes("e1final", "main");
		Engine.LoadScene("e1final");
		Rigidbody takeoff = Body<HelicopterTakeoff>("Takeoff"), crash = Body<Helicrash>("Crash"), landing = Body<helicoptermove>("Landing");
		GameObject sound = crash.GetComponent<Helicrash>().soundfx = Obj("soundfx", false), panel = landing.GetComponent<helicoptermove>().missionendpanel = Obj("missionendpanel", false);
		Engine.Frame();
		// After a single frame, the crash's z velocity is expected at -75.2 * 0.02, about -1.5.
		Near(-75.2f * 0.02f, crash.velocity.z);
		Engine.Run(0.98f);
		Near(-3.2f, takeoff.velocity.y);
		Near(1.2f, takeoff.velocity.z);
		Near(-2, crash.velocity.y);
		Assert.InRange(Turned(crash.transform), 245, 255);
		Engine.Run(9.9f);
		Assert.False(sound.active);
		Engine.Run(0.2f);
		Assert.True(sound.active);
		Assert.Null(GameObject.Find("Crash"));
		// At about 19.9 s the landing's y velocity is -1.6 per second of run time. It is then
		// expected to settle at -0.032 and stay there.
		Engine.Run(8.8f);
		Near(-1.6f * 19.9f, landing.velocity.y);
		Engine.Run(1);
		Near(-0.032f, landing.velocity.y);
		Engine.Run(4);
		Near(-0.032f, landing.velocity.y);
		Assert.False(panel.active);
		Assert.NotNull(GameObject.Find("Takeoff"));
		// Near 25 s the end panel shows and Takeoff is removed, and main loads about five seconds
		// after that.
		Engine.Run(0.2f);
		Assert.True(panel.active);
		Assert.Null(GameObject.Find("Takeoff"));
		Engine.Run(4.8f);
		Assert.Equal("e1final", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void AirstrikeLaunchFollowsItsTimeline()
	{
		airstrikelaunch launch = Add<airstrikelaunch>("Airstrike");
		GameObject command = launch.airstrikelaunchcmd = Obj("airstrikelaunchcmd", false), text = launch.launchtext = Obj("launchtext", false), fire = launch.launchcmd = Obj("launchcmd", false);
		// Timeline: command and text show near 3 s, the launch command near 6 s, and near 9 s the
		// text hides and the object is destroyed.
		Engine.Run(2.9f);
		Assert.False(command.active || text.active);
		Engine.Run(0.2f);
		Assert.True(command.active && text.active);
		Engine.Run(2.8f);
		Assert.False(fire.active);
		Engine.Run(0.2f);
		Assert.True(fire.active);
		Engine.Run(2.8f);
		Assert.True(text.active);
		Engine.Run(0.2f);
		Assert.False(text.active);
		Assert.Null(GameObject.Find("Airstrike"));
	}

	/// <summary>
	/// axis selects the quaternion component x, y or z. A positive speed is expected to gain a
	/// random 1 to 9 on the first frame, and zero or negative speeds stay as set.
	/// </summary>
	[Theory]
	[InlineData(typeof(Propeller), 100, 2)]
	[InlineData(typeof(aa), 100, 0)]
	[InlineData(typeof(rotorrotation), 100, 1)]
	[InlineData(typeof(rotorrotation), 0, 1)]
	[InlineData(typeof(Propeller), -30, 2)]
	public void PartsSpinAboutTheirAxisAtTheirSpeedPlusOneToNine(Type part, int speed, int axis)
	{
		MonoBehaviour spinner = Add(part, Obj("Part"));
		part.GetField("RotationSpeed").SetValue(spinner, speed);
		Engine.Frame();
		int actual = (int) part.GetField("RotationSpeed").GetValue(spinner);
		if (speed > 0)
			Assert.InRange(actual, speed + 1, speed + 9);
		else
			Assert.Equal(speed, actual);
		Engine.Run(0.98f);
		Quaternion q = spinner.transform.rotation;
		// For a rotation about a single axis, 2·atan2(component, w) gives the angle, which after
		// about one second is expected to equal the speed.
		double degrees = 2 * Math.Atan2(new[] { q.x, q.y, q.z }[axis], q.w) * 180 / Math.PI;
		Assert.InRange(degrees, actual - 0.1, actual + 0.1);
	}
}
