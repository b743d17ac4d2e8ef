/*
 * Keeps this object's UI Image showing the badge sprite that matches the rank name in another
 * object's Text. It rechecks every frame, so the badge follows whatever code writes that text.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RankImage : MonoBehaviour
{
	/// <summary>
	/// Object whose Text holds the rank name; the text must match one of the eleven strings below
	/// exactly, including case and the "Lt. Colonel" spelling.
	/// </summary>
	public GameObject ranktext;

	public Sprite rankprivate;

	public Sprite rankspecialist;

	public Sprite rankcorporal;

	public Sprite ranksergeant;

	public Sprite rankwarrantofficer;

	public Sprite ranklieutenant;

	public Sprite rankcaptain;

	public Sprite rankmajor;

	public Sprite rankltcolonel;

	public Sprite rankcolonel;

	public Sprite rankgeneral;

	public virtual void Update()
	{
		// Needs an Image on this object and a Text on ranktext, otherwise the text reads or sprite
		// assignments fail every frame.
		UnityEngine.UI.Image badge = GetComponent<UnityEngine.UI.Image>();
		// The names tested are all different, so at most one branch matches. Text that matches
		// none leaves the previous sprite in place, and "Major" selects rankmajor.
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Private")
			badge.sprite = rankprivate;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Specialist")
			badge.sprite = rankspecialist;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Corporal")
			badge.sprite = rankcorporal;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Sergeant")
			badge.sprite = ranksergeant;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Warrant Officer")
			badge.sprite = rankwarrantofficer;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Lieutenant")
			badge.sprite = ranklieutenant;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Captain")
			badge.sprite = rankcaptain;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Major")
			badge.sprite = rankmajor;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Lt. Colonel")
			badge.sprite = rankltcolonel;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "Colonel")
			badge.sprite = rankcolonel;
		if (ranktext.GetComponent<UnityEngine.UI.Text>().text == "General")
			badge.sprite = rankgeneral;
	}

	public virtual void Main()
	{
	}
}
