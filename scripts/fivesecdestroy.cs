/*
 * Destroys its own game object two seconds after Start, counting in scaled time through
 * WaitForSeconds.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class fivesecdestroy : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
