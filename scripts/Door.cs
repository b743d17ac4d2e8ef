/*
 * When a Player-tagged collider enters its trigger, it plays its audio and rises one unit per
 * second. Seven seconds later it destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Door : MonoBehaviour
{
	public bool opengate;
	
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			opengate = true;
			AudioSource audio = GetComponent<AudioSource>();
			audio.Play();
			yield return new WaitForSeconds(7.0f);
			Destroy (gameObject);
		}
	}
	
	void FixedUpdate ()
	{
		if (opengate)
		transform.Translate (Vector3.up * Time.deltaTime);
	}
	void Main ()
	{
		
	}
}
