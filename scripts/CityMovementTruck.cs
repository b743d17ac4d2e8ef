/*
 * Applies a small constant rightward relative force to the rigidbody every physics step.
 */
using UnityEngine;

public class CityMovementTruck : MonoBehaviour
{
	void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.right * 1.2f);
	}
	void Main ()
	{
		
	}
}
