/*
 * Spins its object about its local x axis at RotationSpeed degrees per second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class aa : MonoBehaviour
{
	public int RotationSpeed = 100;

	public virtual void Awake()
	{
		// A positive speed gains 1 to 9, so copies spin out of step; zero or a negative speed
		// stays unchanged.
		if (RotationSpeed > 0)
			RotationSpeed += UnityEngine.Random.Range(1, 10);
	}

	public virtual void Update()
	{
		transform.Rotate(Vector3.right * Time.deltaTime * RotationSpeed);
	}

	public virtual void Main()
	{
	}
}
