/*
 * Each frame rewrites a UI text with the primary, support and sidearm weapon names stored in
 * PlayerPrefs, joined by commas and tinted lime with rich text.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class WeaponsLoadoutMission : MonoBehaviour
{
    public Text WeaponsText;

    public virtual void Update()
    {
        // Rebuilt every frame, so a changed saved name shows on the next frame.
        WeaponsText.text = ((("Your Weapons: <color=lime>" + PlayerPrefs.GetString("PrimaryWeapon")) + ", ")
                + PlayerPrefs.GetString("SupportWeapon")
            ) + ", " + PlayerPrefs.GetString("SidearmWeapon") + "</color>";
    }

    public virtual void Main()
    {
    }
}
