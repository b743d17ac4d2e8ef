/*
 * Destroys its own object as soon as a collider tagged Player enters its trigger.
 */
using UnityEngine;
using System.Collections;

public class DestroyGameObject : MonoBehaviour
{
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		Destroy (gameObject);
		yield break;
	}
	void Main ()
	{
		
	}
}
