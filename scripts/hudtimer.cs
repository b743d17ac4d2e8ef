/*
 * Counts down a UI text from 300 seconds in minutes:seconds form. Once the same time has passed,
 * it freezes the game and swaps the HUD for the end-mission panels. Start sets the timer and waits
 * theStartTime seconds before calling EndTime by name, while Update lowers the timer every frame.
 * Both run on the same scaled clock.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class hudtimer : MonoBehaviour
{
    [NonSerialized]
    public float theTimer;
    [NonSerialized]
    public float theStartTime;
    public GameObject endmissionpanel;
    public GameObject startpanel;
    public Text someText;

    public hudtimer()
    {
        theStartTime = 300f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // Takes someText from this object's own Text component, replacing any value set in the
        // inspector.
        someText = GetComponent<Text>();
        theTimer = theStartTime;
        yield return new WaitForSeconds(theStartTime);
        StartCoroutine("EndTime");
    }

    public virtual void Update()
    {
        theTimer -= Time.deltaTime;
        // parseInt drops the fraction, so 125.7 seconds shows as 2:05.
        someText.text = string.Format("{0}:{1:00}", UnityBuiltins.parseInt(theTimer/60f),
            UnityBuiltins.parseInt(theTimer%60f));
    }

    public virtual void EndTime()
    {
        // A time scale of zero stops the countdown and every other update that runs on scaled
        // time.
        Time.timeScale = 0;
        endmissionpanel.active = true;
        startpanel.active = true;
        // Find returns only active objects, so each named object must still be active when this
        // runs.
        GameObject.Find("Master Mobile Controls").active = false;
        GameObject.Find("Pause").active = false;
        GameObject.Find("Crosshair(Clone)").active = false;
        GameObject.Find("Weapon Name").active = false;
        GameObject.Find("Rank").active = false;
        GameObject.Find("RankPanel").active = false;
        GameObject.Find("MUSIC").active = false;
        GameObject.Find("Timer").active = false;
        GameObject.Find("Timer Panel").active = false;
        GameObject.Find("Weapon Text").active = false;
    }

    public virtual System.Collections.IEnumerator Waitforload()
    {
        // Runs time at one fifth speed so the 0.1 scaled-second wait can pass, then freezes time
        // again.
        Time.timeScale = 0.2f;
        yield return new WaitForSeconds(0.1f);
        Time.timeScale = 0;
    }

    public virtual void Main()
    {
    }
}
