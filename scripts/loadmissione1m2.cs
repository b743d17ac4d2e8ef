/*
 * On Start, immediately loads the scene named e1m2, replacing the current one.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class loadmissione1m2 : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel("e1m2");
    }

    public virtual void Main()
    {
    }
}
