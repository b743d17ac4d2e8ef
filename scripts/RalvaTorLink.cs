/*
 * Menu button handlers: most open an external web page in the browser, one stores a fixed charity
 * name under the Charity key, and one picks the next scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RalvaTorLink : MonoBehaviour
{
	public virtual void RalvaTorSite()
	{
		Application.OpenURL("http://studio.example");
	}

	public virtual void TorveNoCharity()
	{
		PlayerPrefs.SetString("Charity", "Brave Kids Foundation");
	}

	public virtual void ReportanIssue()
	{
		Application.OpenURL("http://forms.example/report-issue");
	}

	public virtual void SignupCharity()
	{
		Application.OpenURL("http://forms.example/charity-signup");
	}

	public virtual void GameCredits()
	{
		Application.OpenURL("https://docs.example/credits");
	}

	public virtual void LoadIntro()
	{
		// A saved Rank key sends the player to the main scene; without one, the biopsy scene
		// loads.
		if (PlayerPrefs.HasKey("Rank"))
			Application.LoadLevel("main");
		else
			Application.LoadLevel("biopsy");
	}

	public virtual void Main()
	{
	}
}
