/*
 * Applies a small constant backward relative force to the rigidbody every physics step.
 */
using UnityEngine;

public class CityMovementAH : MonoBehaviour
{
	void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.back * 1.2f);
	}
	void Main ()
	{
		
	}
}
