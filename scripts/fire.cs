/*
 * Holds a Firenow method that queries the Fire input button.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class fire : MonoBehaviour
{
    public virtual void Firenow()
    {
        Input.GetButtonDown("Fire");
    }

    public virtual void Main()
    {
    }
}
