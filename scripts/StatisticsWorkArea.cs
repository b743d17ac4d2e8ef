/*
 * Every frame, this copies saved player statistics from PlayerPrefs into UI Text fields and shows
 * how many points remain until the next rank. Counts are formatted with group separators. The
 * points still needed are worked out from the stored "Rank" name and "Score". The thresholds match
 * the lower bounds of the score bands StrengthText uses when it writes "Rank". The component only
 * reads PlayerPrefs and never writes to them.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class StatisticsWorkArea : MonoBehaviour
{
	public Text totalenemieskilled;
	public Text avgammunitionefficiency;
	public Text secretsfoundtotal;
	/// <summary>
	/// Points still needed for the next rank. It is set only when the stored rank matches one of
	/// the names below; otherwise it and its text keep their last values.
	/// </summary>
	public int nextrank;
	public Text nextranktext;
	public Text charityname;
	public Text charityads;
	public Text totalscore;
	public Text missionsplayed;

	public virtual void  Update (){
		// "n0" gives whole numbers with group separators, for example 12345 becomes "12,345" in
		// cultures that use a comma.
		totalenemieskilled.text = PlayerPrefs.GetInt("TotalEnemiesKilled").ToString("n0");
		secretsfoundtotal.text = PlayerPrefs.GetInt("TotalSecrets").ToString("n0");
		// Efficiency is shown as a plain integer followed by a percent sign.
		avgammunitionefficiency.text = PlayerPrefs.GetInt("AmmoEfficiencyAvg").ToString() + "%";
		charityname.text = PlayerPrefs.GetString("Charity");
		charityads.text = PlayerPrefs.GetInt("AdsforCharity").ToString("n0");
		totalscore.text = PlayerPrefs.GetInt("Score").ToString("n0");
		missionsplayed.text = PlayerPrefs.GetInt("MissionsPlayed").ToString("n0");
		charityname.text = PlayerPrefs.GetString("Charity");

		// Each threshold is where the next rank's score band starts. For example, a Private with a
		// score of 3200 sees 5000 - 3200 = 1,800.
		if(PlayerPrefs.GetString("Rank") == "Private")
		{
			nextrank = 5000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Specialist")
		{
			nextrank = 10000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Corporal")
		{
			nextrank = 25000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Sergeant")
		{
			nextrank = 50000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Warrant Officer")
		{
			nextrank = 100000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Lieutenant")
		{
			nextrank = 200000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Captain")
		{
			nextrank = 400000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Major")
		{
			nextrank = 650000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Lt. Colonel")
		{
			nextrank = 1000000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		if(PlayerPrefs.GetString("Rank") == "Colonel")
		{
			nextrank = 2000000-PlayerPrefs.GetInt("Score");
			nextranktext.text = nextrank.ToString("n0");
		}

		// General is the top rank, so zero points remain.
		if(PlayerPrefs.GetString("Rank") == "General")
		{
			nextrank = 0;
			nextranktext.text = nextrank.ToString("n0");
		}
	}

	public virtual void Main (){}
}
