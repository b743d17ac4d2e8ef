/*
 * When this object enters a trigger tagged Intro, it freezes the rigidbody, hides the HUD and
 * weapon objects, and turns off the walker and bob scripts by name. It then activates kickoff,
 * waits 10 seconds and loads the main scene.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class introstartprocess : MonoBehaviour
{
    public GameObject kickoff;
    [NonSerialized]
    public bool introstart;

    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the wait below
    /// doesn't block the frame.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == "Intro")
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            // Find sees only active objects, so each of these names must be active when the
            // trigger fires.
            GameObject.Find("Master Mobile Controls").active = false;
            GameObject.Find("Pause").active = false;
            GameObject.Find("!!!FPS Weapons").active = false;
            GameObject.Find("Weapon Text").active = false;
            (GetComponent("FPSRigidBodyWalker") as MonoBehaviour).enabled = false;
            (GetComponent("HorizontalBob") as MonoBehaviour).enabled = false;
            (GetComponent("VerticalBob") as MonoBehaviour).enabled = false;
            GameObject.Find("Crosshair(Clone)").active = false;
            kickoff.active = true;
            // Yielding the nested coroutine delays the level load until its 10-second wait ends.
            yield return StartCoroutine("Waitforload");
            Application.LoadLevel("main");
        }
    }

    public virtual System.Collections.IEnumerator Waitforload()
    {
        yield return new WaitForSeconds(10);
    }

    public virtual void Main()
    {
    }
}
