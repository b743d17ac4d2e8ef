/*
 * Every frame, deactivates up to three assigned objects according to the saved Rank string.
 * LockedObject is deactivated at Warrant Officer or above, LockedObject2 at Lieutenant or above,
 * and LockedObject3 at Captain or above. The checks only deactivate and never reactivate, so an
 * object stays inactive for the rest of the scene even if Rank changes.
 */
using UnityEngine;

public class OPSCenterLockAD : MonoBehaviour
{
	public GameObject LockedObject;
	public GameObject LockedObject2;
	public GameObject LockedObject3;
	
	void Update ()
	{
		// Ranks are compared as exact strings, so they must match the values written elsewhere,
		// such as "Warrant Officer" and "Lt. Colonel". A missing key reads as empty and keeps all
		// three objects active.
		if (PlayerPrefs.GetString("Rank") == "Warrant Officer" && LockedObject.active)
		LockedObject.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Lieutenant" && LockedObject.active)
		LockedObject.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Captain" && LockedObject.active)
		LockedObject.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Major" && LockedObject.active)
		LockedObject.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Lt. Colonel" && LockedObject.active)
		LockedObject.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Colonel" && LockedObject.active)
		LockedObject.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "General" && LockedObject.active)
		LockedObject.active = false;
		
		// LockedObject2 starts one rank higher, so Warrant Officer is left out of this group.
		if (PlayerPrefs.GetString("Rank") == "Lieutenant" && LockedObject2.active)
		LockedObject2.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Captain" && LockedObject2.active)
		LockedObject2.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Major" && LockedObject2.active)
		LockedObject2.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Lt. Colonel" && LockedObject2.active)
		LockedObject2.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Colonel" && LockedObject2.active)
		LockedObject2.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "General" && LockedObject2.active)
		LockedObject2.active = false;
		
	
		
		// From Captain upward all three groups match, so a saved rank of Major deactivates every
		// object in the same frame.
		if (PlayerPrefs.GetString("Rank") == "Captain" && LockedObject3.active)
		LockedObject3.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Major" && LockedObject3.active)
		LockedObject3.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Lt. Colonel" && LockedObject3.active)
		LockedObject3.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "Colonel" && LockedObject3.active)
		LockedObject3.active = false;
		
		if (PlayerPrefs.GetString("Rank") == "General" && LockedObject3.active)
		LockedObject3.active = false;
	}
	void Main ()
	{
		
	}
}
