/*
 * Pushes its rigidbody backward with a constant relative force every physics step, and destroys
 * the object 35 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class CityDriveHelis : MonoBehaviour
{
	IEnumerator Start()
	{
		yield return new WaitForSeconds(35.0f);
		Destroy(gameObject);
	}
	void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.back * 12.0f);
	}
	void Main ()
	{
		
	}
}
