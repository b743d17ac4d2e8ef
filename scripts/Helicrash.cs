/*
 * From its first frame the object is pushed backward and downward while spinning. After 11 seconds
 * it activates the soundfx object and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Helicrash : MonoBehaviour
{	
	public GameObject soundfx;
	public bool active;
	
	IEnumerator Start ()
	{
		// This runs before the first yield, so FixedUpdate applies the forces for the whole
		// 11-second wait.
		active = true;
		yield return new WaitForSeconds(11);
		soundfx.active = true;

		Destroy (gameObject);
	}
	void FixedUpdate ()
	{
		if (active)
		{
			GetComponent<Rigidbody>().AddRelativeForce(Vector3.back * 75.2f);
			GetComponent<Rigidbody>().AddRelativeForce(Vector3.right * 0.0f);
			GetComponent<Rigidbody>().AddRelativeForce(Vector3.down * 2.0f);
			// Turns 250 degrees per second about the local up axis.
			transform.Rotate(Vector3.up * Time.deltaTime * 250.0f);
		}
	}
	
	void Main ()
	{
		
	}
}
