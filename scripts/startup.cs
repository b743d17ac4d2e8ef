/*
 * Shows two loading texts in turn, two seconds each, after a two-second pause, then loads main or
 * intro and shows the Let's Move text.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

public class startup : MonoBehaviour {

	public bool ready=false;
		
	IEnumerator Start(){
		
		yield return new WaitForSeconds (2);

		(GameObject.Find("Loading Assets").GetComponent(typeof(Text)) as Text).enabled=true;	
		yield return new WaitForSeconds (2);

		(GameObject.Find("Loading Assets").GetComponent(typeof(Text)) as Text).enabled=false;
		(GameObject.Find("Loading Progress").GetComponent(typeof(Text)) as Text).enabled=true;
		yield return new WaitForSeconds (2);
		
		(GameObject.Find("Loading Progress").GetComponent(typeof(Text)) as Text).enabled=false;

		ready = true;

		// A saved Rank sends the player straight to main; otherwise intro plays first.
		if(PlayerPrefs.HasKey("Rank")){
		
			AsyncOperation async = Application.LoadLevelAsync("main");
			(GameObject.Find("Let's Move").GetComponent(typeof(Text)) as Text).enabled=true;
			// ready was set true above, so the coroutine always waits here until the scene load
			// finishes.
			if(ready == true) yield return async;
		}
		else 
		{
			AsyncOperation async = Application.LoadLevelAsync("intro");
			(GameObject.Find("Let's Move").GetComponent(typeof(Text)) as Text).enabled=true;
			if(ready == true) yield return async;

		}



	



}

}
