/*
 * Prepares the persistent player profile on start and keeps the rank matched to the score while
 * running. Start unfreezes time and increments Adthreshold on every run. It writes defaults only
 * for keys that are missing, so existing progress is kept. Update rereads Score every frame and
 * writes the rank whose band contains it.
 */
using UnityEngine;

public class OPSCENTERStartup : MonoBehaviour
{
	
	void Start ()
	{
		Time.timeScale = 1;
		
		PlayerPrefs.SetInt("Adthreshold", PlayerPrefs.GetInt("Adthreshold") + 1);
		
		// Rank acts as the first-run marker: only when it is missing are Rank, NewRank and Score
		// set, so a missing Rank also resets Score to 0.
		if (PlayerPrefs.HasKey("Rank"))
		{
			
		}
		else
		{
			PlayerPrefs.SetString("Rank", "Private");
			
			PlayerPrefs.SetString("NewRank", "Private");
			
			PlayerPrefs.SetInt("Score", 0);
		}
		
		if (PlayerPrefs.HasKey("Charity"))
		{
			
		}
		else
		{
			PlayerPrefs.SetString("Charity", "Hope Relief Fund");
		}
		
		if (PlayerPrefs.HasKey("TotalEnemiesKilled"))
		{
			
		}
		else
		{
			PlayerPrefs.SetInt("TotalEnemiesKilled", 0);
		}
		
		if (PlayerPrefs.HasKey("PrimaryWeapon"))
		{
			
		}
		else
		{
			PlayerPrefs.SetString("PrimaryWeapon", "AR18 Rifle");
		}
		
		if (PlayerPrefs.HasKey("SupportWeapon"))
		{
			
		}
		else
		{
			PlayerPrefs.SetString("SupportWeapon", "Shotgun");
		}
		
		if (PlayerPrefs.HasKey("SidearmWeapon"))
		{
			
		}
		else
		{
			PlayerPrefs.SetString("SidearmWeapon", "Sidearm G7");
		}
	}
	
	void Update ()
	{
		// The bands are contiguous from 0 upward and do not overlap, so at most one rank is
		// written. For example, a Score of 12,000 matches only the 10,000–24,999 band and becomes
		// Corporal. A negative score matches none and leaves Rank as it was.
		if (PlayerPrefs.GetInt("Score") >= 0 && PlayerPrefs.GetInt("Score") <= 4999)
		PlayerPrefs.SetString("Rank", "Private");
		
		if (PlayerPrefs.GetInt("Score") >= 5000 && PlayerPrefs.GetInt("Score") <= 9999)
		PlayerPrefs.SetString("Rank", "Specialist");
		
		if (PlayerPrefs.GetInt("Score") >= 10000 && PlayerPrefs.GetInt("Score") <= 24999)
		PlayerPrefs.SetString("Rank", "Corporal");
		
		if (PlayerPrefs.GetInt("Score") >= 25000 && PlayerPrefs.GetInt("Score") <= 49999)
		PlayerPrefs.SetString("Rank", "Sergeant");
		
		if (PlayerPrefs.GetInt("Score") >= 50000 && PlayerPrefs.GetInt("Score") <= 99999)
		PlayerPrefs.SetString("Rank", "Warrant Officer");
		
		if (PlayerPrefs.GetInt("Score") >= 100000 && PlayerPrefs.GetInt("Score") <= 199999)
		PlayerPrefs.SetString("Rank", "Lieutenant");
		
		if (PlayerPrefs.GetInt("Score") >= 200000 && PlayerPrefs.GetInt("Score") <= 399999)
		PlayerPrefs.SetString("Rank", "Captain");
		
		if (PlayerPrefs.GetInt("Score") >= 400000 && PlayerPrefs.GetInt("Score") <= 649999)
		PlayerPrefs.SetString("Rank", "Major");
		
		if (PlayerPrefs.GetInt("Score") >= 650000 && PlayerPrefs.GetInt("Score") <= 999999)
		PlayerPrefs.SetString("Rank", "Lt. Colonel");
		
		if (PlayerPrefs.GetInt("Score") >= 1000000 && PlayerPrefs.GetInt("Score") <= 1999999)
		PlayerPrefs.SetString("Rank", "Colonel");
		
		// This band has no upper bound, so any score from two million upward is General.
		if (PlayerPrefs.GetInt("Score") >= 2000000)
		PlayerPrefs.SetString("Rank", "General");
	}
	void Main ()
	{
		
	}
}
