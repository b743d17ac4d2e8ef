/*
 * Runs a loadout screen each frame, reading the saved "Rank" string from PlayerPrefs and hiding
 * the lock objects of every weapon that rank unlocks. It then hides the "EQUIP Button" whenever a
 * weapon's details panel is showing while that weapon's lock is still active. It fills the three
 * slot labels from the saved "PrimaryWeapon", "SupportWeapon" and "SidearmWeapon" strings and
 * picks a matching sprite for each slot image. The three Update…Weapon methods write those same
 * keys from the name of the object tagged "Weapon", so that name must equal one of the strings
 * Update compares against for a sprite to appear. DeactivateDetailsPanels hides the "Equipped
 * Text" object and every active object tagged "Stop".
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attaches as a component; all state it reads or writes lives in PlayerPrefs and in scene objects
/// found by name or tag, apart from the serialized UI references and sprites below.
/// </summary>
[Serializable]
public class WeaponsLoadout : MonoBehaviour
{
	/// <summary>
	/// Sprites for the slot images. Each is shown only when the saved slot string matches its
	/// literal in Update. The mp5, shotgun, vintage, flamethrower, sniperak1 and mg45 sprites are
	/// used only for the support slot. g7, g9, m1911, proton and neutron are used only for the
	/// sidearm slot, and the rest only for the primary slot.
	/// </summary>
	public Sprite ar18rifle;

	public Sprite m4rifle;

	public Sprite mp5;

	public Sprite ak47;

	public Sprite m8rifle;

	public Sprite ar30rifle;

	public Sprite chaingun;

	public Sprite laserrifle;

	public Sprite mg45;

	public Sprite lightning;

	public Sprite m1911;

	public Sprite g7;

	public Sprite g9;

	public Sprite proton;

	public Sprite neutron;

	public Sprite shotgun;

	public Sprite sniperak1;

	public Sprite plasma;

	public Sprite vintage;

	public Sprite flamethrower;

	/// <summary>
	/// Image components whose sprite Update replaces when the matching slot text is recognised; an
	/// unrecognised text leaves the last sprite in place.
	/// </summary>
	public Image PrimarySlotimg;

	public Image SupportSlotimg;

	public Image SidearmSlotimg;

	/// <summary>
	/// Labels that Update overwrites every frame with the raw saved weapon strings, so any edit
	/// made elsewhere lasts at most one frame.
	/// </summary>
	public Text PrimarySlot;

	public Text SupportSlot;

	public Text SidearmSlot;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Unity calls this every frame while the component is enabled. The order matters: lock objects
	/// are hidden first, so the EQUIP checks later in the same frame no longer find locks the rank
	/// has opened. Only active objects are returned by GameObject.Find, so a hidden lock reads as
	/// null from then on and is skipped.
	/// </summary>
	public virtual void Update()
	{
		// Hides the "Equipped Text" object only while a "Button Text Select" object is also
		// active; if either is missing or inactive, nothing changes.
		if (GameObject.Find("Equipped Text") != null && GameObject.Find("Button Text Select") != null)
		{
			GameObject.Find("Equipped Text").active = false;
		}
		// Rank blocks are separate ifs rather than else-ifs, but a single rank string can match
		// only one of them. A missing or empty "Rank" key reads as an empty string, matches none,
		// and leaves every lock visible. Private opens three locks: AR18, Shotgun and G7.
		if (PlayerPrefs.GetString("Rank") == "Private")
		{
			// Each lock is looked up twice, once for the null test and once to hide it. The test
			// is needed because Find returns null for an inactive or absent object, and touching
			// .active on null would throw.
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
		}
		// Specialist opens six locks, the Private three plus M4, MP5 and G9. Each higher rank
		// repeats the full list of the rank below and adds to it, so the sets only grow.
		if (PlayerPrefs.GetString("Rank") == "Specialist")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
		}
		// Corporal opens nine locks: the Specialist six plus Sniper, M1911 and AR30.
		if (PlayerPrefs.GetString("Rank") == "Corporal")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
		}
		// Sergeant opens eleven locks: the Corporal nine plus Vintage and AK47.
		if (PlayerPrefs.GetString("Rank") == "Sergeant")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
		}
		// Warrant Officer opens thirteen locks: the Sergeant eleven plus Flamethrower and M8.
		if (PlayerPrefs.GetString("Rank") == "Warrant Officer")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
		}
		// Lieutenant opens sixteen locks: the Warrant Officer thirteen plus BZ, MG45 and Proton.
		if (PlayerPrefs.GetString("Rank") == "Lieutenant")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
			if (GameObject.Find("BZ Lock") != null)
			{
				GameObject.Find("BZ Lock").active = false;
			}
			if (GameObject.Find("MG45 Lock") != null)
			{
				GameObject.Find("MG45 Lock").active = false;
			}
			if (GameObject.Find("Proton Lock") != null)
			{
				GameObject.Find("Proton Lock").active = false;
			}
		}
		// Captain opens eighteen locks: the Lieutenant sixteen plus "Lightening" and Neutron.
		if (PlayerPrefs.GetString("Rank") == "Captain")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
			if (GameObject.Find("BZ Lock") != null)
			{
				GameObject.Find("BZ Lock").active = false;
			}
			if (GameObject.Find("MG45 Lock") != null)
			{
				GameObject.Find("MG45 Lock").active = false;
			}
			if (GameObject.Find("Proton Lock") != null)
			{
				GameObject.Find("Proton Lock").active = false;
			}
			// The lock is named "Lightening Lock" here and throughout, so a scene object must
			// carry that exact spelling to be found.
			if (GameObject.Find("Lightening Lock") != null)
			{
				GameObject.Find("Lightening Lock").active = false;
			}
			if (GameObject.Find("Neutron Lock") != null)
			{
				GameObject.Find("Neutron Lock").active = false;
			}
		}
		// Major opens nineteen locks: the Captain eighteen plus Laser.
		if (PlayerPrefs.GetString("Rank") == "Major")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
			if (GameObject.Find("BZ Lock") != null)
			{
				GameObject.Find("BZ Lock").active = false;
			}
			if (GameObject.Find("MG45 Lock") != null)
			{
				GameObject.Find("MG45 Lock").active = false;
			}
			if (GameObject.Find("Proton Lock") != null)
			{
				GameObject.Find("Proton Lock").active = false;
			}
			if (GameObject.Find("Lightening Lock") != null)
			{
				GameObject.Find("Lightening Lock").active = false;
			}
			if (GameObject.Find("Neutron Lock") != null)
			{
				GameObject.Find("Neutron Lock").active = false;
			}
			if (GameObject.Find("Laser Lock") != null)
			{
				GameObject.Find("Laser Lock").active = false;
			}
		}
		// This set is the Major set plus Plasma, for 20 locks in all.
		if (PlayerPrefs.GetString("Rank") == "Lt. Colonel")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
			if (GameObject.Find("BZ Lock") != null)
			{
				GameObject.Find("BZ Lock").active = false;
			}
			if (GameObject.Find("MG45 Lock") != null)
			{
				GameObject.Find("MG45 Lock").active = false;
			}
			if (GameObject.Find("Proton Lock") != null)
			{
				GameObject.Find("Proton Lock").active = false;
			}
			if (GameObject.Find("Lightening Lock") != null)
			{
				GameObject.Find("Lightening Lock").active = false;
			}
			if (GameObject.Find("Neutron Lock") != null)
			{
				GameObject.Find("Neutron Lock").active = false;
			}
			if (GameObject.Find("Laser Lock") != null)
			{
				GameObject.Find("Laser Lock").active = false;
			}
			if (GameObject.Find("Plasma Lock") != null)
			{
				GameObject.Find("Plasma Lock").active = false;
			}
		}
		// Colonel unlocks the same 20 locks as Lt. Colonel.
		if (PlayerPrefs.GetString("Rank") == "Colonel")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
			if (GameObject.Find("BZ Lock") != null)
			{
				GameObject.Find("BZ Lock").active = false;
			}
			if (GameObject.Find("MG45 Lock") != null)
			{
				GameObject.Find("MG45 Lock").active = false;
			}
			if (GameObject.Find("Proton Lock") != null)
			{
				GameObject.Find("Proton Lock").active = false;
			}
			if (GameObject.Find("Lightening Lock") != null)
			{
				GameObject.Find("Lightening Lock").active = false;
			}
			if (GameObject.Find("Neutron Lock") != null)
			{
				GameObject.Find("Neutron Lock").active = false;
			}
			if (GameObject.Find("Laser Lock") != null)
			{
				GameObject.Find("Laser Lock").active = false;
			}
			if (GameObject.Find("Plasma Lock") != null)
			{
				GameObject.Find("Plasma Lock").active = false;
			}
		}
		// General unlocks the same 20 locks as Lt. Colonel.
		if (PlayerPrefs.GetString("Rank") == "General")
		{
			if (GameObject.Find("AR18 Lock") != null)
			{
				GameObject.Find("AR18 Lock").active = false;
			}
			if (GameObject.Find("Shotgun Lock") != null)
			{
				GameObject.Find("Shotgun Lock").active = false;
			}
			if (GameObject.Find("G7 Lock") != null)
			{
				GameObject.Find("G7 Lock").active = false;
			}
			if (GameObject.Find("MP5 Lock") != null)
			{
				GameObject.Find("MP5 Lock").active = false;
			}
			if (GameObject.Find("G9 Lock") != null)
			{
				GameObject.Find("G9 Lock").active = false;
			}
			if (GameObject.Find("M4 Lock") != null)
			{
				GameObject.Find("M4 Lock").active = false;
			}
			if (GameObject.Find("Sniper Lock") != null)
			{
				GameObject.Find("Sniper Lock").active = false;
			}
			if (GameObject.Find("M1911 Lock") != null)
			{
				GameObject.Find("M1911 Lock").active = false;
			}
			if (GameObject.Find("AR30 Lock") != null)
			{
				GameObject.Find("AR30 Lock").active = false;
			}
			if (GameObject.Find("Vintage Lock") != null)
			{
				GameObject.Find("Vintage Lock").active = false;
			}
			if (GameObject.Find("AK47 Lock") != null)
			{
				GameObject.Find("AK47 Lock").active = false;
			}
			if (GameObject.Find("Flamethrower Lock") != null)
			{
				GameObject.Find("Flamethrower Lock").active = false;
			}
			if (GameObject.Find("M8 Lock") != null)
			{
				GameObject.Find("M8 Lock").active = false;
			}
			if (GameObject.Find("BZ Lock") != null)
			{
				GameObject.Find("BZ Lock").active = false;
			}
			if (GameObject.Find("MG45 Lock") != null)
			{
				GameObject.Find("MG45 Lock").active = false;
			}
			if (GameObject.Find("Proton Lock") != null)
			{
				GameObject.Find("Proton Lock").active = false;
			}
			if (GameObject.Find("Lightening Lock") != null)
			{
				GameObject.Find("Lightening Lock").active = false;
			}
			if (GameObject.Find("Neutron Lock") != null)
			{
				GameObject.Find("Neutron Lock").active = false;
			}
			if (GameObject.Find("Laser Lock") != null)
			{
				GameObject.Find("Laser Lock").active = false;
			}
			if (GameObject.Find("Plasma Lock") != null)
			{
				GameObject.Find("Plasma Lock").active = false;
			}
		}
		// Each of these checks hides the single "EQUIP Button" when a weapon's lock is still
		// active and that weapon's details panel is active. For example, with Rank "Corporal" the
		// "Laser Lock" stays active, so opening "Laser Rifle Details" hides the button. With Rank
		// "Major" that lock was hidden above, so this check finds null and leaves the button
		// alone. Nothing in this class reactivates the button once it has been hidden.
		if (GameObject.Find("AR18 Lock") != null && GameObject.Find("AR18 Rifle Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("G7 Lock") != null && GameObject.Find("G7 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Shotgun Lock") != null && GameObject.Find("Shotgun Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("MP5 Lock") != null && GameObject.Find("MP5 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("M1911 Lock") != null && GameObject.Find("M1911 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Vintage Lock") != null && GameObject.Find("Vintage Rifle Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("M4 Lock") != null && GameObject.Find("M4 Rifle Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("G9 Lock") != null && GameObject.Find("G9 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Flamethrower Lock") != null && GameObject.Find("Flamethrower Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("M8 Lock") != null && GameObject.Find("M8 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		// The "BZ Lock" is paired with the "Chain Gun Details" panel, so that lock is what gates
		// equipping from the chain gun panel.
		if (GameObject.Find("BZ Lock") != null && GameObject.Find("Chain Gun Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("AR30 Lock") != null && GameObject.Find("AR30 Rifle Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Proton Lock") != null && GameObject.Find("Proton Pistol Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Neutron Lock") != null && GameObject.Find("Neutron Pistol Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("AK47 Lock") != null && GameObject.Find("AK47 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Sniper Lock") != null && GameObject.Find("Sniper AK1 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Laser Lock") != null && GameObject.Find("Laser Rifle Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("Plasma Lock") != null && GameObject.Find("Plasma Launcher Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		if (GameObject.Find("MG45 Lock") != null && GameObject.Find("MG45 Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		// The lock keeps the "Lightening" spelling while its panel is named "Lightning Details";
		// both names must match the scene exactly.
		if (GameObject.Find("Lightening Lock") != null && GameObject.Find("Lightning Details") != null && GameObject.Find("EQUIP Button") != null)
		{
			GameObject.Find("EQUIP Button").active = false;
		}
		// A key that was never saved reads as an empty string. The label then shows nothing and
		// none of the sprite checks below match.
		string primaryWeapon = PlayerPrefs.GetString("PrimaryWeapon");
		string supportWeapon = PlayerPrefs.GetString("SupportWeapon");
		string sidearmWeapon = PlayerPrefs.GetString("SidearmWeapon");
		// The labels are assigned before the comparisons, so the sprite choice below is made from
		// these freshly read strings rather than from whatever the labels held before.
		PrimarySlot.text = primaryWeapon;
		SupportSlot.text = supportWeapon;
		SidearmSlot.text = sidearmWeapon;
		// Primary mapping covers nine names. The checks are independent ifs, and each literal is
		// distinct, so at most one branch sets the sprite. A saved name outside the list leaves
		// the previous sprite showing. For example, a stored "MP5" under PrimaryWeapon gives the
		// label text "MP5" but no primary sprite change, since mp5 is only mapped for the support
		// slot.
		if (PrimarySlot.text == "AR18 Rifle")
		{
			PrimarySlotimg.sprite = ar18rifle;
		}
		if (PrimarySlot.text == "M4 Rifle")
		{
			PrimarySlotimg.sprite = m4rifle;
		}
		if (PrimarySlot.text == "AK47")
		{
			PrimarySlotimg.sprite = ak47;
		}
		if (PrimarySlot.text == "AR30 Rifle")
		{
			PrimarySlotimg.sprite = ar30rifle;
		}
		if (PrimarySlot.text == "Chain Gun")
		{
			PrimarySlotimg.sprite = chaingun;
		}
		if (PrimarySlot.text == "Laser Rifle")
		{
			PrimarySlotimg.sprite = laserrifle;
		}
		if (PrimarySlot.text == "Plasma Launcher")
		{
			PrimarySlotimg.sprite = plasma;
		}
		if (PrimarySlot.text == "M8 Rifle")
		{
			PrimarySlotimg.sprite = m8rifle;
		}
		if (PrimarySlot.text == "Lightning Gun")
		{
			PrimarySlotimg.sprite = lightning;
		}
		// Support mapping covers six names; the MG45 entry must be saved as "MG45 Tactical" to
		// match.
		if (SupportSlot.text == "Shotgun")
		{
			SupportSlotimg.sprite = shotgun;
		}
		if (SupportSlot.text == "MP5")
		{
			SupportSlotimg.sprite = mp5;
		}
		if (SupportSlot.text == "Vintage Rifle")
		{
			SupportSlotimg.sprite = vintage;
		}
		if (SupportSlot.text == "Flamethrower")
		{
			SupportSlotimg.sprite = flamethrower;
		}
		if (SupportSlot.text == "Sniper AK1")
		{
			SupportSlotimg.sprite = sniperak1;
		}
		if (SupportSlot.text == "MG45 Tactical")
		{
			SupportSlotimg.sprite = mg45;
		}
		// Sidearm mapping covers five names. The G7 and G9 entries expect the "Sidearm " prefix in
		// the saved string.
		if (SidearmSlot.text == "Sidearm G7")
		{
			SidearmSlotimg.sprite = g7;
		}
		if (SidearmSlot.text == "Sidearm G9")
		{
			SidearmSlotimg.sprite = g9;
		}
		if (SidearmSlot.text == "M1911")
		{
			SidearmSlotimg.sprite = m1911;
		}
		if (SidearmSlot.text == "Proton Pistol")
		{
			SidearmSlotimg.sprite = proton;
		}
		if (SidearmSlot.text == "Neutron Pistol")
		{
			SidearmSlotimg.sprite = neutron;
		}
	}

	/// <summary>
	/// Saves the name of the object tagged "Weapon" as the primary slot, and nothing in this class
	/// calls it. The stored value becomes visible on the next Update, which reads it back and maps
	/// it to a sprite.
	/// </summary>
	public virtual void UpdatePrimaryWeapon()
	{
		// FindWithTag returns one active object carrying the tag. If no active object has it, the
		// result is null and the .transform access throws before anything is saved. The object's
		// name must equal a string Update compares against, such as "AR18 Rifle", for the slot
		// image to change.
		string weaponName = GameObject.FindWithTag("Weapon").transform.name;
		PlayerPrefs.SetString("PrimaryWeapon", weaponName);
	}

	/// <summary>
	/// Same as UpdatePrimaryWeapon but writes the "SupportWeapon" key, so whichever tagged object
	/// is active decides the support slot.
	/// </summary>
	public virtual void UpdateSupportWeapon()
	{
		string weaponName = GameObject.FindWithTag("Weapon").transform.name;
		PlayerPrefs.SetString("SupportWeapon", weaponName);
	}

	/// <summary>
	/// Same pattern for the "SidearmWeapon" key; the saved name needs to match one of the five
	/// sidearm strings to get a sprite.
	/// </summary>
	public virtual void UpdateSidearmWeapon()
	{
		string weaponName = GameObject.FindWithTag("Weapon").transform.name;
		PlayerPrefs.SetString("SidearmWeapon", weaponName);
	}

	/// <summary>
	/// Hides the "Equipped Text" object if it is active, then every active object tagged "Stop".
	/// Once a details panel is hidden, the EQUIP checks in Update stop finding its "… Details"
	/// object.
	/// </summary>
	public virtual void DeactivateDetailsPanels()
	{
		if (GameObject.Find("Equipped Text") != null)
		{
			GameObject.Find("Equipped Text").active = false;
		}
		// FindGameObjectsWithTag returns only active objects and an empty array when none match,
		// so a call with nothing to hide does nothing.
		foreach (GameObject panel in GameObject.FindGameObjectsWithTag("Stop"))
		{
			panel.active = false;
		}
	}
}
