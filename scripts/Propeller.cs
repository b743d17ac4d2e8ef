/*
 * Spins its object about the local Z axis every frame at a speed in degrees per second that is
 * randomized once at wake.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Propeller : MonoBehaviour
{
    public int RotationSpeed;

    public Propeller()
    {
        RotationSpeed = 100;
    }

    public virtual void Awake()
    {
        // The int form of Range excludes its top, so 100 becomes 101 to 109; zero or negative
        // speeds stay as set.
        if (RotationSpeed > 0) RotationSpeed += UnityEngine.Random.Range(1, 10);
    }

    public virtual void Update()
    {
        transform.Rotate((Vector3.forward*Time.deltaTime*RotationSpeed));
    }

    public virtual void Main()
    {
    }
}
