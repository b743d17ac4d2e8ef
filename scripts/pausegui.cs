/*
 * Pause sets the time scale to zero, freezing scaled-time updates and physics, and UnPause sets it
 * back to normal speed.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class pausegui : MonoBehaviour
{
    public virtual void Pause()
    {
        Time.timeScale = 0;
    }

    public virtual void UnPause()
    {
        Time.timeScale = 1;
    }

    public virtual void Main()
    {
    }
}
