/*
 * Drives the object forward after a ten-second delay. When it enters a trigger tagged Stop, it
 * freezes time, shows the end-mission panel and hides the in-game HUD objects. It then waits five
 * real-time seconds and loads the Citywalkthrough scene.
 */
using UnityEngine;
using System.Collections;

public class CityDriveMovement : MonoBehaviour
{
	public bool startrolling;
	public GameObject endmissionpanel;
	
	IEnumerator Start()
	{	
		yield return new WaitForSeconds (10.0f);
		startrolling = true;
	}
	
	void FixedUpdate ()
	{
		if (startrolling)
		{
			// Moves a fixed 0.075 units along its forward axis per physics step, so its speed
			// follows the fixed timestep rather than frame rate.
			GetComponent<Rigidbody>().MovePosition(transform.position + transform.forward * 0.075f);
		}
	}
	
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Stop")
		{
			Time.timeScale = 0;
			endmissionpanel.active = true;
			
			GameObject.Find("Master Mobile Controls").active = false;
			GameObject.Find("Pause").active = false;
			GameObject.Find("Crosshair(Clone)").active = false;
			GameObject.Find("Weapon Name").active = false;
			GameObject.Find("Rank").active = false;
			GameObject.Find("RankPanel").active = false;
			GameObject.Find("Weapon Text").active = false;
			
			// The panel stays up for Waitforload's 5 seconds, counted in real time as time is frozen.
			yield return StartCoroutine(Waitforload ());
			
			// Restores the global time scale before loading, since Time.timeScale persists across
			// scenes and the next scene would otherwise start frozen.
			Time.timeScale = 1;
				
			Application.LoadLevel("Citywalkthrough");
		}
		yield break;
	}
	
	void Main ()
	{
		
	}
	
	IEnumerator Waitforload ()
	{
		yield return new WaitForSecondsRealtime (5.0f);
	}
}
