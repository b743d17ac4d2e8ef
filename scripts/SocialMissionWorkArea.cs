/*
 * Drives a charity selection screen. Update copies the stored Charity string into a Text every
 * frame, so a Play handler's choice appears on the next frame. Each charity has handlers that open
 * its information page and its donation page, and one that stores its name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SocialMissionWorkArea : MonoBehaviour
{
	public UnityEngine.UI.Text charityselection;

	public virtual void Update()
	{
		charityselection.text = PlayerPrefs.GetString("Charity");
	}

	public virtual void TorveNoLearnMore()
	{
		Application.OpenURL("http://bravekids.example/");
	}

	public virtual void TorveNoDonate()
	{
		Application.OpenURL("http://bravekids.example/donate/");
	}

	/// <summary>
	/// Stores the same string as RalvaTorLink.TorveNoCharity, so both buttons select the same
	/// entry.
	/// </summary>
	public virtual void TorveNoPlay()
	{
		PlayerPrefs.SetString("Charity", "Brave Kids Foundation");
	}

	public virtual void CyleTorLearnMore()
	{
		Application.OpenURL("http://sunrisefamilies.example");
	}

	public virtual void CyleTorDonate()
	{
		Application.OpenURL("http://sunrisefamilies.example/donate/");
	}

	public virtual void CyleTorPlay()
	{
		PlayerPrefs.SetString("Charity", "Sunrise Families");
	}

	public virtual void C4CLearnMore()
	{
		Application.OpenURL("http://couragefund.example/");
	}

	public virtual void C4CDonate()
	{
		Application.OpenURL("http://couragefund.example/donate/");
	}

	public virtual void C4CPlay()
	{
		PlayerPrefs.SetString("Charity", "Courage Fund");
	}

	public virtual void Main()
	{
	}
}
