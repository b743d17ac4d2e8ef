/*
 * Runs a timed cutscene. After 20 seconds it hides the first message and the camera starts
 * drifting down. After 23 more seconds the drift stops and the sound object turns on, 2 seconds
 * later the second message appears, and 10 seconds after that the main scene loads.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class cameramovecutscene : MonoBehaviour
{
    [NonSerialized]
    public bool startset;
    public GameObject panelmsg;
    public GameObject soundfield;
    public GameObject panelmsg2;

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(20);
        startset = true;
        panelmsg.active = false;
        yield return new WaitForSeconds(23);
        startset = false;
        soundfield.active = true;
        yield return new WaitForSeconds(2);
        panelmsg2.active = true;
        yield return new WaitForSeconds(10);
        Application.LoadLevel("main");
    }

    public virtual void Update()
    {
        // Moves the object one world unit per second while startset is true.
        if (startset) transform.Translate((Vector3.down*Time.deltaTime), Space.World);
    }

    public virtual void Main()
    {
    }
}
