/*
 * Shows the reminder panel and message once for a Specialist rank.
 */
using UnityEngine;
using UnityEngine.UI;


public class weaponsreminderpanel : MonoBehaviour {

	public GameObject reminderpanel;
	public GameObject remindermessage;

	// Use this for initialization
	void Start () {
			

		if((PlayerPrefs.GetString("Rank")=="Specialist")&&PlayerPrefs.GetInt("WeaponReminder")==0){

			reminderpanel.active = true;
			remindermessage.active = true;
			// An unset WeaponReminder reads as 0, so storing 1 stops the reminder from showing
			// again.
			PlayerPrefs.SetInt("WeaponReminder", 1);



		}
		
		
	}
}
