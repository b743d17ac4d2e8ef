/*
 * Waits two seconds, then loads the startup scene.
 */
using UnityEngine;
using System.Collections;

public class splashscreen : MonoBehaviour {

	IEnumerator Start(){
		
		yield return new WaitForSeconds(2);
		Application.LoadLevel("startup");
		
	}
}
