/*
 * Pushes the rigidbody down and forward along its own axes every physics step, and destroys the
 * object 25 seconds after start.
 */
using UnityEngine;
using System.Collections;

public class HelicopterTakeoff : MonoBehaviour
{	
	IEnumerator Start ()
	{
		yield return new WaitForSeconds(25);
		Destroy (gameObject);
	}
	void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.down * 3.2f);
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 1.2f);
	}
	void Main ()
	{
		
	}
}
