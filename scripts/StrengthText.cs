/*
 * Every frame, this parses the strength label as an integer and colours it by band. When strength
 * drops to zero or below, it shows the two overwhelm texts. It also maps the saved "Score" onto a
 * rank name, stores that name in "OVRRank", and announces a promotion if it differs from
 * "OldRank". It copies the new rank into "Rank", which StatisticsWorkArea reads. Finally it hides
 * the HUD objects by name. This block runs again on every frame while strength stays at zero or
 * below.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class StrengthText : MonoBehaviour
{
	/// <summary>
	/// Holds a rank name as a string inside an object field; it is cast back to string when stored.
	/// </summary>
	public object newrank;
	public Text strengthtext;
	public int strengthint;
	public Text overwhelmtext;
	public Text overwhelmdont;
	public Text ranktext;
	public object rankupdate;

	public virtual void  Update (){
		// Parse throws if the label holds anything but an integer, so the label must always
		// contain digits.
		strengthint = System.Int32.Parse(strengthtext.text);

		//Logic to make the text value change color
		if (strengthint >= 101)
		{
			strengthtext.color = Color.green;
		}
		if (strengthint == 100)
		{
			strengthtext.color = Color.white;
		}
		if (strengthint <= 75)
		{
			strengthtext.color = Color.yellow;
		}
		if (strengthint <= 35)
		{
			strengthtext.color = Color.red;
		}
		if (strengthint <= 0)
		{
			(overwhelmtext.GetComponent( typeof(Text)) as Text).enabled = true;
			(overwhelmdont.GetComponent( typeof(Text)) as Text).enabled = true;

			// The score bands are contiguous and do not overlap, so any non-negative score sets
			// exactly one rank; for example, 30000 gives Sergeant.
			if(PlayerPrefs.GetInt("Score")>=0 && PlayerPrefs.GetInt("Score")<=4999)
			{
				newrank = "Private";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=5000 && PlayerPrefs.GetInt("Score")<=9999)
			{
				newrank = "Specialist";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=10000 && PlayerPrefs.GetInt("Score")<=24999)
			{
				newrank = "Corporal";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=25000 && PlayerPrefs.GetInt("Score")<=49999)
			{
				newrank = "Sergeant";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=50000 && PlayerPrefs.GetInt("Score")<=99999)
			{
				newrank = "Warrant Officer";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=100000 && PlayerPrefs.GetInt("Score")<=199999)
			{
				newrank = "Lieutenant";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=200000 && PlayerPrefs.GetInt("Score")<=399999)
			{
				newrank = "Captain";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=400000 && PlayerPrefs.GetInt("Score")<=649999)
			{
				newrank = "Major";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=650000 && PlayerPrefs.GetInt("Score")<=999999)
			{
				newrank = "Lt. Colonel";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=1000000 && PlayerPrefs.GetInt("Score")<=1999999)
			{
				newrank = "Colonel";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			if(PlayerPrefs.GetInt("Score")>=2000000)
			{
				newrank = "General";
				PlayerPrefs.SetString("OVRRank", (string)newrank);
			}

			// "Rank" changes only when the computed rank differs from "OldRank", which is read
			// here but not written here.
			if(PlayerPrefs.GetString("OVRRank")!=PlayerPrefs.GetString("OldRank"))
			{
				ranktext.text = "Congratulations, you've achieved the Rank of "+"<color=lime>"+PlayerPrefs.GetString("OVRRank")+"</color>" + ". New Weapons Unlocked!";
				rankupdate = PlayerPrefs.GetString("OVRRank");
   	 			PlayerPrefs.SetString("Rank", (string)rankupdate);
			}
			// Find looks up active objects by exact name.
			GameObject.Find("Crosshair(Clone)").active = false;
			GameObject.Find("Weapon Name").active = false;
			GameObject.Find("Strength").active = false;
			GameObject.Find("Pause").active = false;
			GameObject.Find("Master Mobile Controls").active = false;

		}
	}

	public virtual void Main (){}
}
