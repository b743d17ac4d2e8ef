/*
 * Reads the player's saved primary, support and sidearm choices from PlayerPrefs when the object
 * wakes, and turns each recognised name into loadout state on other objects. A match sets
 * haveWeapon on that weapon's WeaponBehavior and enables PlayerWeapons on FPSWEAPONSGO. A primary
 * match also sets PlayerWeapons.firstWeapon to a fixed number. Names are compared exactly, so each
 * stored string must equal a literal here character for character.
 */
using UnityEngine;

public class Weapons : MonoBehaviour
{
    //Check what weapons are selected
    public string primaryweapon;
    /// <summary>
    /// These are public, so they show in the inspector, but Awake overwrites all three with the
    /// stored strings, so values set in the editor do not last.
    /// </summary>
    public string supportweapon;
    public string sidearmweapon;

    /// <summary>
    /// Must carry a PlayerWeapons component, because every matching branch reads it through
    /// GetComponent.
    /// </summary>
    public GameObject FPSWEAPONSGO;
    /// <summary>
    /// Each weapon reference is dereferenced only when its own name is the stored one, so an
    /// unassigned field has no effect until that weapon is picked.
    /// </summary>
    public GameObject AR18;
    public GameObject m4rifle;
    public GameObject AK47;
    public GameObject m8rifle;
    public GameObject AR30;
    public GameObject ChainGun;
    public GameObject LaserRifle;
    public GameObject MG45;

    public GameObject Lightning;

    public GameObject Shotgun;

    public GameObject MP5;
    public GameObject SniperRifle;

    public GameObject PlasmaLauncher;

    public GameObject VintageRifle;
    public GameObject Flamethrower;
    public GameObject M1911;

    public GameObject G7;

    public GameObject G9;

    public GameObject Proton;

    public GameObject Neutron;
    // Use this for initialization
    void Awake()
    {

        // A missing key or an unlisted name matches no branch, so the slot grants nothing and
        // firstWeapon is left unset.
        primaryweapon = PlayerPrefs.GetString("PrimaryWeapon");
        // These are separate ifs rather than else-if, but one string can equal only one literal,
        // so at most one primary branch runs.
        if (primaryweapon == "AR18 Rifle")
        {
            AR18.GetComponent<WeaponBehavior>().haveWeapon = true;
            // Each primary has its own fixed value, for example "Lightning Gun" stores 20 and
            // "Plasma Launcher" stores 10. The values do not follow the order of the checks, so a
            // new primary's number can't be inferred from where it sits here.
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 11;
            // The component is enabled only after haveWeapon and firstWeapon are set, so both are
            // already in place when it turns on.
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "M4 Rifle")
        {
            m4rifle.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 12;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "AK47")
        {
            AK47.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 14;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "M8 Rifle")
        {
            m8rifle.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 15;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "AR30 Rifle")
        {
            AR30.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 16;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "Chain Gun")
        {
            ChainGun.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 17;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "Laser Rifle")
        {
            LaserRifle.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 18;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "Lightning Gun")
        {
            Lightning.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 20;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        if (primaryweapon == "Plasma Launcher")
        {
            PlasmaLauncher.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().firstWeapon = 10;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;


        }
        //------setup support weapon--------
        supportweapon = PlayerPrefs.GetString("SupportWeapon");
        // Support matches set haveWeapon and enable PlayerWeapons but never touch firstWeapon, so
        // the primary's value stands.
        if (supportweapon == "Shotgun")
        {
            Shotgun.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (supportweapon == "MP5")
        {
            MP5.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (supportweapon == "Sniper AK1")
        {
            SniperRifle.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (supportweapon == "Vintage Rifle")
        {
            VintageRifle.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (supportweapon == "Flamethrower")
        {
            Flamethrower.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (supportweapon == "MG45 Tactical")
        {
            MG45.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        //--------setup sidearm weapon-------
        sidearmweapon = PlayerPrefs.GetString("SidearmWeapon");
        // The stored names carry a "Sidearm " prefix for G7 and G9 but not for the other three,
        // and the checks must match that exactly.
        if (sidearmweapon == "Sidearm G7")
        {
            G7.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (sidearmweapon == "Sidearm G9")
        {
            G9.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (sidearmweapon == "M1911")
        {
            M1911.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (sidearmweapon == "Proton Pistol")
        {
            Proton.GetComponent<WeaponBehavior>().haveWeapon = true;
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
        if (sidearmweapon == "Neutron Pistol")
        {
            Neutron.GetComponent<WeaponBehavior>().haveWeapon = true;
            // If no slot matched, nothing here enables PlayerWeapons, and it keeps whatever
            // enabled state it had before Awake.
            FPSWEAPONSGO.GetComponent<PlayerWeapons>().enabled = true;
        }
    }
}
