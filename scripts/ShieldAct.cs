/*
 * Only holds Inspector references to two GameObjects; it has no behaviour.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ShieldAct : MonoBehaviour
{
	public GameObject shieldact;

	public GameObject shieldtext;

	public virtual void Main()
	{
	}
}
