/*
 * Shows the player's saved loadout by reading weapon names stored in PlayerPrefs and switching on
 * the GameObjects that belong to the matching weapon. Each weapon has three fields: a model, an
 * equip marker and a select button. Start activates only the primary weapon's model. The three
 * Update methods are public and are not called within this class. They handle the primary, support
 * and sidearm slots, turning on the model and marker and hiding the button. Every check compares
 * the stored string against an exact name, so a name that is not listed leaves the scene
 * unchanged.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The fields are assigned in the Unity Inspector. Each group of three is used together in exactly
/// one branch below, where it is keyed by one weapon name.
/// </summary>
[Serializable]
public class OPSCenterWeaponStart : MonoBehaviour
{
    public GameObject ar18;
    public GameObject ar18equip;
    public GameObject ar18button;
    public GameObject m4;
    public GameObject m4equip;
    public GameObject m4button;
    public GameObject ar30;
    public GameObject ar30equip;
    public GameObject ar30button;
    public GameObject bz;
    public GameObject bzequip;
    public GameObject bzbutton;
    public GameObject m8;
    public GameObject m8equip;
    public GameObject m8button;
    public GameObject ak;
    public GameObject akequip;
    public GameObject akbutton;
    public GameObject laser;
    public GameObject laserequip;
    public GameObject laserbutton;
    /// <summary>
    /// This group is declared among the primary weapons, but only UpdateSupport reads it, under the
    /// name "MG45 Tactical".
    /// </summary>
    public GameObject mg;
    public GameObject mgequip;
    public GameObject mgbutton;
    /// <summary>
    /// This group belongs to the primary slot and is read under the name "Lightning Gun".
    /// </summary>
    public GameObject lg;
    public GameObject lgequip;
    public GameObject lgbutton;
    public GameObject shotgun;
    public GameObject shotgunequip;
    public GameObject shotgunbutton;
    public GameObject mp5;
    public GameObject mp5equip;
    public GameObject mp5button;
    public GameObject vintage;
    public GameObject vintageequip;
    public GameObject vintagebutton;
    public GameObject flame;
    public GameObject flameequip;
    public GameObject flamebutton;
    public GameObject ak1;
    public GameObject ak1equip;
    public GameObject ak1button;
    public GameObject plasma;
    public GameObject plasmaequip;
    public GameObject plasmabutton;
    public GameObject g7;
    public GameObject g7equip;
    public GameObject g7button;
    public GameObject m1911;
    public GameObject m1911equip;
    public GameObject m1911button;
    public GameObject g9;
    public GameObject g9equip;
    public GameObject g9button;
    public GameObject proton;
    public GameObject protonequip;
    public GameObject protonbutton;
    public GameObject neutron;
    public GameObject neutronequip;
    public GameObject neutronbutton;

    /// <summary>
    /// Start reads only the PrimaryWeapon key and changes only the model, never the equip marker or
    /// the button. Support and sidearm objects keep the state they have in the scene until their
    /// Update method runs. For example, a stored value of "AK47" matches only the AK47 branch, so
    /// only the ak model is activated.
    /// </summary>
    public virtual void Start()
    {
        // PlayerPrefs is read again for each comparison. The ifs are independent and have no else,
        // but one stored value can equal at most one literal, so at most one model is turned on.
        // C# string equality is exact and case-sensitive, so a stored "ak47" matches nothing.
        if (PlayerPrefs.GetString("PrimaryWeapon") == "AR18 Rifle")       ar18.active    = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "M4 Rifle")         m4.active      = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "AR30 Rifle")       ar30.active    = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Chain Gun")        bz.active      = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "M8 Rifle")         m8.active      = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "AK47")             ak.active      = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Laser Rifle")      laser.active   = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Plasma Launcher")  plasma.active  = true;
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Lightning Gun")    lg.active      = true;
    }

    public virtual void UpdatePrimary()
    {
        // Nothing in these methods hides a model or an equip marker, and only the chosen weapon's
        // select button is hidden. A model or marker switched on for an earlier choice stays on
        // after the saved choice changes.
        // The button is written only when it is active, which ends the same as setting it false
        // every time.
        if (PlayerPrefs.GetString("PrimaryWeapon") == "AR18 Rifle")       { ar18.active    = true; ar18equip.active    = true; if (ar18button.active)    ar18button.active    = false; }
        // Start checks Plasma Launcher before Lightning Gun and this method checks them the other
        // way round. Only one branch can match, so the order makes no difference.
        if (PlayerPrefs.GetString("PrimaryWeapon") == "M4 Rifle")         { m4.active      = true; m4equip.active      = true; if (m4button.active)      m4button.active      = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "AR30 Rifle")       { ar30.active    = true; ar30equip.active    = true; if (ar30button.active)    ar30button.active    = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Chain Gun")        { bz.active      = true; bzequip.active      = true; if (bzbutton.active)      bzbutton.active      = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "M8 Rifle")         { m8.active      = true; m8equip.active      = true; if (m8button.active)      m8button.active      = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "AK47")             { ak.active      = true; akequip.active      = true; if (akbutton.active)      akbutton.active      = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Laser Rifle")      { laser.active   = true; laserequip.active   = true; if (laserbutton.active)   laserbutton.active   = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Lightning Gun")    { lg.active      = true; lgequip.active      = true; if (lgbutton.active)      lgbutton.active      = false; }
        if (PlayerPrefs.GetString("PrimaryWeapon") == "Plasma Launcher")  { plasma.active  = true; plasmaequip.active  = true; if (plasmabutton.active)  plasmabutton.active  = false; }
    }

    /// <summary>
    /// This method reads the SupportWeapon key and knows six names. For example, "MP5" turns on mp5
    /// and mp5equip and hides mp5button. The other support objects are left as they were.
    /// </summary>
    public virtual void UpdateSupport()
    {
        if (PlayerPrefs.GetString("SupportWeapon") == "Shotgun")          { shotgun.active  = true; shotgunequip.active  = true; if (shotgunbutton.active)  shotgunbutton.active  = false; }
        if (PlayerPrefs.GetString("SupportWeapon") == "MP5")              { mp5.active      = true; mp5equip.active      = true; if (mp5button.active)      mp5button.active      = false; }
        if (PlayerPrefs.GetString("SupportWeapon") == "Vintage Rifle")    { vintage.active  = true; vintageequip.active  = true; if (vintagebutton.active)  vintagebutton.active  = false; }
        if (PlayerPrefs.GetString("SupportWeapon") == "Flamethrower")     { flame.active    = true; flameequip.active    = true; if (flamebutton.active)    flamebutton.active    = false; }
        if (PlayerPrefs.GetString("SupportWeapon") == "Sniper AK1")       { ak1.active      = true; ak1equip.active      = true; if (ak1button.active)      ak1button.active      = false; }
        if (PlayerPrefs.GetString("SupportWeapon") == "MG45 Tactical")    { mg.active       = true; mgequip.active       = true; if (mgbutton.active)       mgbutton.active       = false; }
    }

    /// <summary>
    /// This method reads the SidearmWeapon key and knows five names. It follows the same pattern as
    /// the other slots. For example, "M1911" turns on m1911 and m1911equip and hides m1911button,
    /// and the other sidearm objects are left as they were.
    /// </summary>
    public virtual void UpdateSidearm()
    {
        if (PlayerPrefs.GetString("SidearmWeapon") == "Sidearm G7")       { g7.active      = true; g7equip.active      = true; if (g7button.active)      g7button.active      = false; }
        if (PlayerPrefs.GetString("SidearmWeapon") == "M1911")            { m1911.active   = true; m1911equip.active   = true; if (m1911button.active)   m1911button.active   = false; }
        if (PlayerPrefs.GetString("SidearmWeapon") == "Sidearm G9")       { g9.active      = true; g9equip.active      = true; if (g9button.active)      g9button.active      = false; }
        if (PlayerPrefs.GetString("SidearmWeapon") == "Proton Pistol")    { proton.active  = true; protonequip.active  = true; if (protonbutton.active)  protonbutton.active  = false; }
        if (PlayerPrefs.GetString("SidearmWeapon") == "Neutron Pistol")   { neutron.active = true; neutronequip.active = true; if (neutronbutton.active) neutronbutton.active = false; }
    }

    public virtual void Main()
    {
    }
}
