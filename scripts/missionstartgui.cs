/*
 * Ten seconds after Start, hides the object found by tag MissionStartText; FindWithTag returns
 * only active objects.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class missionstartgui : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(10);
        GameObject.FindWithTag("MissionStartText").active = false;
    }

    public virtual void Main()
    {
    }
}
