/*
 * Only holds an Inspector reference to a text object; it has no behaviour.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Secrets : MonoBehaviour
{
	public GameObject strengthtext;

	public virtual void Main()
	{
	}
}
