/*
 * On Start, loads the scene named by the MaptoLoad PlayerPrefs string.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class loadmission : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel(PlayerPrefs.GetString("MaptoLoad"));
    }

    public virtual void Main()
    {
    }
}
