/*
 * Checks the loadout screen, the ops-center weapon models, the mission loadout label and reminder,
 * and mission weapon arming against values saved in PlayerPrefs. Each test creates only the named
 * objects involved, runs a frame so the component's Start or Update reads the saved keys, then
 * checks which objects are active, what labels read and what is written back. The Unlocks table
 * supplies the expected lock names for the rank tests.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LoadoutTests : SceneTest
{
	/// <summary>
	/// Each row holds a rank followed by the weapons it unlocks, with rows in rank order. A rank's
	/// unlocked set is therefore every weapon in its own row and in the rows above it, and adding "
	/// Lock" to a weapon gives its lock object's name.
	/// </summary>
	static readonly string[][] Unlocks =
	{
		new[] { "Private", "AR18", "Shotgun", "G7" }, new[] { "Specialist", "M4", "MP5", "G9" },
		new[] { "Corporal", "Sniper", "M1911", "AR30" }, new[] { "Sergeant", "Vintage", "AK47" },
		new[] { "Warrant Officer", "Flamethrower", "M8" }, new[] { "Lieutenant", "BZ", "MG45", "Proton" },
		new[] { "Captain", "Lightening", "Neutron" }, new[] { "Major", "Laser" }, new[] { "Lt. Colonel", "Plasma" },
		new[] { "Colonel" }, new[] { "General" },
	};

	/// <summary>
	/// Assigns the three slot labels and three slot images the component writes to, so one frame
	/// can fill them.
	/// </summary>
	static WeaponsLoadout Loadout()
	{
		WeaponsLoadout loadout = Add<WeaponsLoadout>("Loadout");
		loadout.PrimarySlot = Label("PrimarySlot");
		loadout.SupportSlot = Label("SupportSlot");
		loadout.SidearmSlot = Label("SidearmSlot");
		loadout.PrimarySlotimg = Add<UnityEngine.UI.Image>("PrimarySlotimg");
		loadout.SupportSlotimg = Add<UnityEngine.UI.Image>("SupportSlotimg");
		loadout.SidearmSlotimg = Add<UnityEngine.UI.Image>("SidearmSlotimg");
		return loadout;
	}

	[Theory]
	[InlineData("Private")]
	[InlineData("Specialist")]
	[InlineData("Corporal")]
	[InlineData("Sergeant")]
	[InlineData("Warrant Officer")]
	[InlineData("Lieutenant")]
	[InlineData("Captain")]
	[InlineData("Major")]
	[InlineData("Lt. Colonel")]
	[InlineData("Colonel")]
	[InlineData("General")]
	[InlineData("Admiral")]
	[InlineData(null)]
	public void RankHidesItsUnlockSet(string rank)
	{
		if (rank != null)
			PlayerPrefs.SetString("Rank", rank);
		// The lock objects exist before the component and the first frame, in table order.
		GameObject[] locks = Unlocks.SelectMany(u => u.Skip(1)).Select(w => Obj(w + " Lock")).ToArray();
		GameObject equipped = Obj("Equipped Text");
		Obj("Button Text Select");
		Loadout();
		Engine.Frame();
		// FindIndex returns -1 for a rank that is not in the table, such as Admiral or no saved
		// rank, so Take(0) expects no lock hidden. For Corporal it returns 2, so the nine weapons
		// in the first three rows are expected hidden.
		int upTo = Array.FindIndex(Unlocks, u => u[0] == rank);
		// Assert.Equal compares the sequences in order, so the hidden locks must match table
		// order, which is their creation order.
		Assert.Equal(Unlocks.Take(upTo + 1).SelectMany(u => u.Skip(1)).Select(w => w + " Lock"), locks.Where(l => !l.active).Select(l => l.name));
		Assert.False(equipped.active);
	}

	/// <summary>
	/// In the BZ rows the expected result flips between Warrant Officer and Lieutenant, the row
	/// where the table first lists BZ.
	/// </summary>
	[Theory]
	[InlineData("M4 Lock", "M4 Rifle Details", "Private", false)]
	[InlineData("BZ Lock", "Chain Gun Details", "Warrant Officer", false)]
	[InlineData("BZ Lock", "Chain Gun Details", "Lieutenant", true)]
	[InlineData("Lightening Lock", "Lightning Details", "Major", true)]
	[InlineData("Lightening Lock", "Laser Rifle Details", "Private", true)]
	public void EquipButtonHidesWhileTheShownWeaponIsLocked(string lockName, string details, string rank, bool equipShown)
	{
		PlayerPrefs.SetString("Rank", rank);
		Obj(lockName);
		Obj(details);
		GameObject equip = Obj("EQUIP Button");
		Loadout();
		Engine.Frame();
		Assert.Equal(equipShown, equip.active);
	}

	[Fact]
	public void SlotsShowTheSavedWeaponsAndTheirSprites()
	{
		PlayerPrefs.SetString("PrimaryWeapon", "Chain Gun");
		PlayerPrefs.SetString("SupportWeapon", "Sniper AK1");
		PlayerPrefs.SetString("SidearmWeapon", "Sidearm G9");
		WeaponsLoadout loadout = Loadout();
		loadout.chaingun = new Sprite();
		loadout.sniperak1 = new Sprite();
		loadout.g9 = new Sprite();
		Engine.Frame();
		Assert.Equal(new[] { "Chain Gun", "Sniper AK1", "Sidearm G9" }, new[] { loadout.PrimarySlot.text, loadout.SupportSlot.text, loadout.SidearmSlot.text });
		Assert.Equal(new[] { loadout.chaingun, loadout.sniperak1, loadout.g9 }, new[] { loadout.PrimarySlotimg.sprite, loadout.SupportSlotimg.sprite, loadout.SidearmSlotimg.sprite });
		// No shotgun sprite is assigned, and after this frame the slot text is expected to follow
		// the new save while the sprite stays chaingun.
		PlayerPrefs.SetString("PrimaryWeapon", "Shotgun");
		Engine.Frame();
		Assert.Equal("Shotgun", loadout.PrimarySlot.text);
		Assert.Same(loadout.chaingun, loadout.PrimarySlotimg.sprite);
	}

	[Fact]
	public void EquipHandlersSaveTheShownWeaponAndCloseThePanels()
	{
		WeaponsLoadout loadout = Loadout();
		// Laser starts as the only active Weapon-tagged object, and each Update call below runs
		// while a different one is active.
		GameObject laser = Obj("Laser Rifle", tag: "Weapon"), mp5 = Obj("MP5", false, "Weapon"), g7 = Obj("Sidearm G7", false, "Weapon");
		loadout.UpdatePrimaryWeapon();
		laser.active = false;
		mp5.active = true;
		loadout.UpdateSupportWeapon();
		mp5.active = false;
		g7.active = true;
		loadout.UpdateSidearmWeapon();
		Assert.Equal(new[] { "Laser Rifle", "MP5", "Sidearm G7" }, new[] { "PrimaryWeapon", "SupportWeapon", "SidearmWeapon" }.Select(PlayerPrefs.GetString));
		// The Equipped Text object and the Stop-tagged details are expected to close, while the
		// untagged Loadout Panel stays active.
		GameObject[] panels = { Obj("Equipped Text"), Obj("Laser Rifle Details", tag: "Stop"), Obj("MP5 Details", tag: "Stop") };
		GameObject other = Obj("Loadout Panel");
		loadout.DeactivateDetailsPanels();
		Assert.All(panels, p => Assert.False(p.active));
		Assert.True(other.active);
	}

	[Fact]
	public void LoadoutModelsFollowTheSavedWeapons()
	{
		PlayerPrefs.SetString("PrimaryWeapon", "Chain Gun");
		PlayerPrefs.SetString("SupportWeapon", "MG45 Tactical");
		PlayerPrefs.SetString("SidearmWeapon", "Proton Pistol");
		OPSCenterWeaponStart models = Add<OPSCenterWeaponStart>();
		// Each weapon has a model, an equip marker and a button. After one frame only the saved
		// primary's model shows, and after the three Update calls every group reads shown, shown,
		// hidden.
		GameObject[] bz = { models.bz = Obj("bz", false), models.bzequip = Obj("bzequip", false), models.bzbutton = Obj("bzbutton") };
		GameObject[] mg = { models.mg = Obj("mg", false), models.mgequip = Obj("mgequip", false), models.mgbutton = Obj("mgbutton") };
		GameObject[] proton = { models.proton = Obj("proton", false), models.protonequip = Obj("protonequip", false), models.protonbutton = Obj("protonbutton") };
		Engine.Frame();
		Assert.Equal(new[] { true, false, true }, bz.Select(g => g.active));
		Assert.False(mg[0].active);
		models.UpdatePrimary();
		models.UpdateSupport();
		models.UpdateSidearm();
		Assert.All(new[] { bz, mg, proton }, group => Assert.Equal(new[] { true, true, false }, group.Select(g => g.active)));
		// Once the saved primary is no longer Chain Gun, UpdatePrimary is expected to leave the bz
		// model hidden.
		PlayerPrefs.SetString("PrimaryWeapon", "Shotgun");
		bz[0].active = false;
		models.UpdatePrimary();
		Assert.False(bz[0].active);
	}

	[Theory]
	[InlineData("Specialist", 0, true)]
	[InlineData("Specialist", 1, false)]
	[InlineData("Private", 0, false)]
	public void MissionLabelAndReminderShowTheLoadout(string rank, int reminded, bool shown)
	{
		PlayerPrefs.SetString("Rank", rank);
		PlayerPrefs.SetInt("WeaponReminder", reminded);
		PlayerPrefs.SetString("PrimaryWeapon", "AR18 Rifle");
		PlayerPrefs.SetString("SupportWeapon", "Shotgun");
		PlayerPrefs.SetString("SidearmWeapon", "Sidearm G7");
		WeaponsLoadoutMission mission = Add<WeaponsLoadoutMission>();
		mission.WeaponsText = Label("Weapons");
		weaponsreminderpanel reminder = Add<weaponsreminderpanel>();
		GameObject panel = reminder.reminderpanel = Obj("panel", false), message = reminder.remindermessage = Obj("message", false);
		Engine.Frame();
		Assert.Equal("Your Weapons: <color=lime>AR18 Rifle, Shotgun, Sidearm G7</color>", mission.WeaponsText.text);
		Assert.Equal(shown, panel.active && message.active);
		Assert.Equal(shown ? 1 : reminded, PlayerPrefs.GetInt("WeaponReminder"));
	}

	/// <summary>
	/// In its own Start it records PlayerWeapons.firstWeapon, or 0 while PlayerWeapons is still
	/// disabled. This shows what the mission setup did before this Start ran.
	/// </summary>
	class StartProbe : MonoBehaviour
	{
		public PlayerWeapons weapons;
		public int seen = -1;

		void Start()
		{
			seen = weapons.enabled ? weapons.firstWeapon : 0;
		}
	}

	/// <summary>
	/// field names the Weapons field expected to be armed for the primary, and first is the
	/// expected firstWeapon. The null row uses an unknown primary with empty support and sidearm,
	/// and expects nothing armed and PlayerWeapons left disabled.
	/// </summary>
	[Theory]
	[InlineData("AR18 Rifle", "AR18", 11)]
	[InlineData("M4 Rifle", "m4rifle", 12)]
	[InlineData("AK47", "AK47", 14)]
	[InlineData("M8 Rifle", "m8rifle", 15)]
	[InlineData("AR30 Rifle", "AR30", 16)]
	[InlineData("Chain Gun", "ChainGun", 17)]
	[InlineData("Laser Rifle", "LaserRifle", 18)]
	[InlineData("Lightning Gun", "Lightning", 20)]
	[InlineData("Plasma Launcher", "PlasmaLauncher", 10)]
	[InlineData("Rifle", null, 0)]
	public void MissionArmsTheSavedWeaponsBeforeAnyStart(string primary, string field, int first)
	{
		PlayerPrefs.SetString("PrimaryWeapon", primary);
		PlayerPrefs.SetString("SupportWeapon", field == null ? "" : "Sniper AK1");
		PlayerPrefs.SetString("SidearmWeapon", field == null ? "" : "Sidearm G9");
		StartProbe probe = Add<StartProbe>("Probe");
		PlayerWeapons player = probe.weapons = Add<PlayerWeapons>("!!!FPS Weapons");
		player.enabled = false;
		Weapons weapons = Add<Weapons>("!!!FPS Player");
		// Each GameObject field except FPSWEAPONSGO gets its own object, named after the field and
		// carrying a WeaponBehavior, so the armed set can be read back by field name.
		var fields = typeof(Weapons).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != "FPSWEAPONSGO").ToArray();
		foreach (var f in fields)
			f.SetValue(weapons, Obj(f.Name).AddComponent<WeaponBehavior>().gameObject);
		weapons.FPSWEAPONSGO = player.gameObject;
		Engine.Frame();
		string[] armed = field == null ? new string[0] : new[] { field, "SniperRifle", "G9" };
		// Both sides are sorted because reflection does not fix the order of fields.
		Assert.Equal(armed.OrderBy(n => n), fields.Where(f => ((GameObject) f.GetValue(weapons)).GetComponent<WeaponBehavior>().haveWeapon).Select(f => f.Name).OrderBy(n => n));
		Assert.Equal(field != null, player.enabled);
		Assert.Equal(first, probe.seen);
	}

	[Fact]
	public void WeaponNameFollowsTheShownWeapon()
	{
		// The label is expected to show the name of whichever Weapon-tagged object is active in
		// that frame.
		UnityEngine.UI.Text label = Label("Weapon Name");
		label.gameObject.AddComponent<weaponnameui>();
		GameObject ak = Obj("AK47", tag: "Weapon"), shotgun = Obj("Shotgun", false, "Weapon");
		Engine.Frame();
		Assert.Equal("AK47", label.text);
		ak.active = false;
		shotgun.active = true;
		Engine.Frame();
		Assert.Equal("Shotgun", label.text);
	}
}
