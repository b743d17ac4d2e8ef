/*
 * Draws a full-screen texture in OnGUI whose alpha starts at zero and climbs toward one, fading
 * the screen to that texture.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class cameraguifadeout : MonoBehaviour
{
    public Texture2D fadeTexture;
    public float fadeSpeed;
    public int drawDepth;
    private float alpha;
    private int fadeDir;

    public cameraguifadeout()
    {
        fadeSpeed = 0.1f;
        drawDepth = -1000;
        // A negative direction makes the subtraction below raise alpha by 0.1 per second of
        // deltaTime; because OnGUI can run more than once per frame, it may reach one sooner than
        // 10 seconds.
        fadeDir = -1;
    }

    public virtual void OnGUI()
    {
        alpha -= fadeDir*fadeSpeed*Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        // Lower GUI depth draws on top, so -1000 places the texture above GUI scripts with higher
        // depth.
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
    }

    public virtual void Main()
    {
    }
}
