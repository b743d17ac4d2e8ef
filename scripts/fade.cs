/*
 * Awake starts a coroutine that lerps the renderer material's alpha from its current value to 1
 * over one second, then sets the final value exactly.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class fade : MonoBehaviour
{
    public virtual void Awake()
    {
        StartCoroutine(Fade(1, 1));
    }

    public virtual System.Collections.IEnumerator Fade(float time, float targetAlpha)
    {
        float t = 0;
        float currentAlpha = GetComponent<Renderer>().material.color.a;
        while (t <= 1)
        {
            Color color = GetComponent<Renderer>().material.color;
            color.a = Mathf.Lerp(currentAlpha, targetAlpha, t);
            GetComponent<Renderer>().material.color = color;
            // Each frame advances t by its share of the duration: with time 1 and 0.02-second
            // frames, t rises by 0.02 per frame.
            t += Time.deltaTime/time;
            yield return null;
        }

        // The loop stops once t passes 1, and its last Lerp may fall short of the target, so the
        // target alpha is assigned exactly here.
        Color finalColor = GetComponent<Renderer>().material.color;
        finalColor.a = targetAlpha;
        GetComponent<Renderer>().material.color = finalColor;
    }

    public virtual void Main()
    {
    }
}
