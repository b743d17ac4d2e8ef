using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Each frame, picks the badge sprite from the rank name shown in ranktext; the strings must match
/// the rank names Scoring writes exactly.
/// </summary>
[Serializable]
public class RankImage : MonoBehaviour
{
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
		// Needs an Image on this object and a Text on ranktext, otherwise the casts or sprite
		// assignments fail every frame.
		UnityEngine.UI.Image component = (UnityEngine.UI.Image) GetComponent(typeof(UnityEngine.UI.Image));
		// Checks are independent, not else-if; a text matching no rank leaves the previous sprite
		// in place.
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Private"))
			component.sprite = rankprivate;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Specialist"))
			component.sprite = rankspecialist;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Corporal"))
			component.sprite = rankcorporal;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Sergeant"))
			component.sprite = ranksergeant;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Warrant Officer"))
			component.sprite = rankwarrantofficer;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Lieutenant"))
			component.sprite = ranklieutenant;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Captain"))
			component.sprite = rankcaptain;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Major"))
			component.sprite = rankmajor;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Lt. Colonel"))
			component.sprite = rankltcolonel;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "Colonel"))
			component.sprite = rankcolonel;
		if ((((UnityEngine.UI.Text) ranktext.GetComponent(typeof(UnityEngine.UI.Text))).text == "General"))
			component.sprite = rankgeneral;
	}

	public virtual void Main()
	{
	}
}
