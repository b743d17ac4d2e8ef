/*
 * Every frame, copies Score (with group separators from the n0 format) and the Rank string from
 * PlayerPrefs into two UI Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class OPSCenterHeader : MonoBehaviour
{
	public Text highscore;
	public Text rank;

	void Update ()
	{
		highscore.text = PlayerPrefs.GetInt("Score").ToString("n0");
		rank.text = PlayerPrefs.GetString("Rank");

	}
	void Main ()
	{
		
	}
}
