/*
 * Spins its object about the local Y axis every frame at a speed in degrees per second that is
 * randomized once at wake.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class rotorrotation : MonoBehaviour
{
    public int RotationSpeed;

    public rotorrotation()
    {
        RotationSpeed = 100;
    }

    public virtual void Awake()
    {
        // The int form of Range excludes 10, so the default 100 becomes 101 to 109.
        if (RotationSpeed > 0) RotationSpeed += UnityEngine.Random.Range(1, 10);
    }

    public virtual void Update()
    {
        transform.Rotate((Vector3.up*Time.deltaTime*RotationSpeed));
    }

    public virtual void Main()
    {
    }
}
