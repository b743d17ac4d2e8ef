/*
 * Keeps the per-level HUD and scores. Start clears this level's kill and secret counters and
 * records the starting rank. Each frame, Update reads the counters other code stores in
 * PlayerPrefs, tracks firing and a countdown, picks the rank for the current score and recomputes
 * the mission score. State moves only through PlayerPrefs keys: Score, TotalEnemiesKilled,
 * EnemiesKilledCurrentLevel and SecretsFoundCurrentLevel are read, and NewRank, OldRank, OVRRank,
 * AmmoEfficiencyLevel and MissionScore are written.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Scoring : MonoBehaviour
{
	public UnityEngine.UI.Text totalenemieskilled;

	public UnityEngine.UI.Text enemieskilledthislevel;

	public UnityEngine.UI.Text ammunitionefficiency;

	public UnityEngine.UI.Text secretsfound;

	public int secrets;

	public UnityEngine.UI.Text PlayerScore;

	public int totalkills;

	/// <summary>
	/// Grows by 0.25 for every frame that Fire is held, so it measures hold time in frames rather
	/// than rounds fired; a value of 900 gives 0% efficiency.
	/// </summary>
	public float ammocount;

	public int ammocalc;

	public UnityEngine.UI.Text timerfield;

	/// <summary>
	/// Level time budget in seconds, set in the Inspector; it drives both the countdown and the
	/// time bonus in MissionSubtotal.
	/// </summary>
	public float theTimer;

	public UnityEngine.UI.Text enemiesremaining;

	public object initialrank;

	public object newrank;

	public UnityEngine.UI.Text RankGUI;

	public UnityEngine.UI.Text RankUpdate;

	public UnityEngine.UI.Text MissionScore;

	public int MissionSubScore;

	public int MissionSubtotal;

	public int timeleft;

	public GameObject[] ragdolls;

	public int MissionSubtotalLevel;

	public virtual void Start()
	{
		// Zeroed at each level start so the per-level counts, and the bonuses built from them,
		// start fresh.
		PlayerPrefs.SetInt("EnemiesKilledCurrentLevel", 0);
		PlayerPrefs.SetInt("SecretsFoundCurrentLevel", 0);
		ammocount = 0;
		// The rank at level start; Update compares NewRank against it to decide whether to show
		// the promotion message.
		initialrank = PlayerPrefs.GetString("Rank");
		PlayerPrefs.SetString("OldRank", (string) RuntimeServices.Coerce(initialrank, typeof(string)));
		PlayerPrefs.SetString("OVRRank", (string) RuntimeServices.Coerce(initialrank, typeof(string)));
		RankGUI.text = PlayerPrefs.GetString("Rank");
	}

	public virtual void Update()
	{
		// This shows timeleft from the previous frame, because timeleft is only refreshed on the
		// next line; the value goes negative once the level runs longer than theTimer.
		timerfield.text = RuntimeServices.op_Addition(Mathf.RoundToInt(timeleft).ToString(), " secs");
		timeleft = ((int) (theTimer - Time.timeSinceLevelLoad));
		PlayerScore.text = PlayerPrefs.GetInt("Score").ToString("n0");
		totalkills = PlayerPrefs.GetInt("TotalEnemiesKilled");
		totalenemieskilled.text = totalkills.ToString();
		enemieskilledthislevel.text = PlayerPrefs.GetInt("EnemiesKilledCurrentLevel").ToString();
		secretsfound.text = PlayerPrefs.GetInt("SecretsFoundCurrentLevel").ToString();
		if (CFInput.GetButton("Fire"))
			ammocount += 0.25f;
		// ammocalc keeps its previous value until ammocount reaches 1. Example: an ammocount of
		// 450 gives 100 - 50 = 50%, and 900 or more clamps to 0.
		if (!(ammocount < 1f))
		{
			ammocalc = ((int) (100 - (100 * (ammocount / 900))));
			if (ammocalc <= 0)
				ammocalc = 0;
		}
		ammunitionefficiency.text = RuntimeServices.op_Addition(ammocalc.ToString(), "%");
		PlayerPrefs.SetInt("AmmoEfficiencyLevel", ammocalc);
		enemiesremaining.text = Extensions.get_length(GameObject.FindGameObjectsWithTag("Flesh")).ToString();
		// Each band tests Score plus MissionSubtotal against its lower bound but Score alone
		// against its upper bound, and MissionSubtotal still holds last frame's value. All bands
		// run in order and the last match wins: Score 9000 with subtotal 2000 matches Specialist
		// and then Corporal, leaving Corporal.
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 0) && ((PlayerPrefs.GetInt("Score") <= 4999)))
		{
			newrank = "Private";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 5000) && ((PlayerPrefs.GetInt("Score") <= 9999)))
		{
			newrank = "Specialist";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 10000) && ((PlayerPrefs.GetInt("Score") <= 24999)))
		{
			newrank = "Corporal";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 25000) && ((PlayerPrefs.GetInt("Score") <= 49999)))
		{
			newrank = "Sergeant";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 50000) && ((PlayerPrefs.GetInt("Score") <= 99999)))
		{
			newrank = "Warrant Officer";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 100000) && ((PlayerPrefs.GetInt("Score") <= 199999)))
		{
			newrank = "Lieutenant";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 200000) && ((PlayerPrefs.GetInt("Score") <= 399999)))
		{
			newrank = "Captain";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 400000) && ((PlayerPrefs.GetInt("Score") <= 649999)))
		{
			newrank = "Major";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 650000) && ((PlayerPrefs.GetInt("Score") <= 999999)))
		{
			newrank = "Lt. Colonel";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 1000000) && ((PlayerPrefs.GetInt("Score") <= 1999999)))
		{
			newrank = "Colonel";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		if (((PlayerPrefs.GetInt("Score") + MissionSubtotal) >= 2000000))
		{
			newrank = "General";
			PlayerPrefs.SetString("NewRank", (string) RuntimeServices.Coerce(newrank, typeof(string)));
		}
		// Any difference from the start-of-level rank shows the message with newrank, including a
		// move to a lower rank.
		if (!(RuntimeServices.EqualityOperator(PlayerPrefs.GetString("NewRank"), initialrank)))
			RankUpdate.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Congratulations, you've achieved the Rank of ", "<color=lime>"), newrank), "</color>. New Weapons Unlocked!");
		// Sets the base mission value by scene name; a scene not listed keeps the previous
		// MissionSubtotalLevel, which is 0 by default.
		if ((Application.loadedLevelName == "e1m1"))
			MissionSubtotalLevel = 1000;
		if ((Application.loadedLevelName == "e1m2"))
			MissionSubtotalLevel = 1000;
		if ((Application.loadedLevelName == "e1m3"))
			MissionSubtotalLevel = 1000;
		if ((Application.loadedLevelName == "e1m4"))
			MissionSubtotalLevel = 2500;
		if ((Application.loadedLevelName == "som1"))
			MissionSubtotalLevel = 2500;
		if ((Application.loadedLevelName == "som2"))
			MissionSubtotalLevel = 2500;
		if ((Application.loadedLevelName == "som3"))
			MissionSubtotalLevel = 10000;
		if ((Application.loadedLevelName == "AD1"))
			MissionSubtotalLevel = 10000;
		if ((Application.loadedLevelName == "AD2"))
			MissionSubtotalLevel = 10000;
		if ((Application.loadedLevelName == "AD3"))
			MissionSubtotalLevel = 10000;
		// Example: base 1000 + 2 secrets (1000) + 80% efficiency (400) + theTimer 300 - 120 s
		// since the level loaded = 2580.
		MissionSubtotal = ((int) (((((MissionSubtotalLevel + (500 * PlayerPrefs.GetInt("SecretsFoundCurrentLevel"))) + (5 * ammocalc)) + theTimer) - Mathf.RoundToInt(Time.timeSinceLevelLoad))));
		// The saved MissionScore leaves out the kill bonus; only the displayed MissionSubScore
		// adds 100 for each kill this level.
		PlayerPrefs.SetInt("MissionScore", MissionSubtotal);
		MissionSubScore = (MissionSubtotal + (100 * PlayerPrefs.GetInt("EnemiesKilledCurrentLevel")));
		MissionScore.text = MissionSubScore.ToString("n0");
	}

	public virtual void Main()
	{
	}
}
