/*
 * Turns the object about the world up axis at 200 degrees per second for one second, starting 44
 * seconds after Start.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class rotatecharacter : MonoBehaviour
{
    [NonSerialized()]
    public bool startrotate;

    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(44);
        startrotate = true;
        yield return new WaitForSeconds(1);
        startrotate = false;
    }

    public virtual void Update()
    {
        // One second at 200 degrees per second gives a turn of about 200 degrees, which varies
        // with frame timing.
        if (startrotate) transform.Rotate((Vector3.up*Time.deltaTime*200), Space.World);
    }

    public virtual void Main()
    {
    }
}
