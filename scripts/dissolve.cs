/*
 * Each frame sweeps the material's _SliceAmount from 0 to 1 and back, taking one second each way.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class dissolve : MonoBehaviour
{
    public virtual void Update()
    {
        GetComponent<Renderer>().material.SetFloat("_SliceAmount", Mathf.PingPong(Time.time, 1));
    }

    public virtual void Main()
    {
    }
}
