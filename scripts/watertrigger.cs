/*
 * Hides water1 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;
using System.Collections;

public class watertrigger : MonoBehaviour {

	public GameObject water1;

	public IEnumerator OnTriggerEnter(Collider col){

		if (col.tag == "Player")
			water1.active = false;

		yield break;
	}
}
