/*
 * Pushes the rigidbody along its local down axis every physics step. From 20 seconds on it also
 * resets velocity each step. At 25 seconds it shows the end panel, and at 30 it loads the main
 * scene.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class helicoptermove : MonoBehaviour
{
    [NonSerialized]
    public bool active;
    public GameObject missionendpanel;

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(20);
        active = true;
        yield return new WaitForSeconds(5);
        missionendpanel.active = true;
        yield return new WaitForSeconds(5);
        Application.LoadLevel("main");
    }

    public virtual void FixedUpdate()
    {
        GetComponent<Rigidbody>().AddRelativeForce((Vector3.down*1.6f));
        // Setting velocity to zero after adding the force stops speed from building up over the
        // following steps.
        if (active) GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    public virtual void Main()
    {
    }
}
