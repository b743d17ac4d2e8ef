/*
 * On Start, immediately loads the scene named som1, replacing the current one.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class loadsom1 : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel("som1");
    }

    public virtual void Main()
    {
    }
}
