/*
 * Pushes its rigidbody forward every physics step, and five seconds after start activates the
 * assigned cardestroyed object.
 */
using UnityEngine;
using System.Collections;

public class CityMovementCars : MonoBehaviour
{
	public GameObject cardestroyed;
	
	IEnumerator Start()
	{
		yield return new WaitForSeconds(5.0f);
		cardestroyed.active = true;
	}
	
	void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 9.2f);
	}
	void Main ()
	{
		
	}
}
