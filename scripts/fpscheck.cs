/*
 * Declares a behaviour whose only member, Main, has an empty body.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class fpscheck : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
