/*
 * Runs a timed sequence from Start: at 3 seconds it shows the command object and the text, at 6
 * the launch object, and at 9 it hides the text and destroys itself.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class airstrikelaunch : MonoBehaviour
{
    public GameObject airstrikelaunchcmd;
    public GameObject launchcmd;
    public GameObject launchtext;

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        airstrikelaunchcmd.active = true;
        launchtext.active = true;
        yield return new WaitForSeconds(3);
        launchcmd.active = true;
        yield return new WaitForSeconds(3);
        launchtext.active = false;
        // Destroying the host ends the coroutine, and both command objects stay active.
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
