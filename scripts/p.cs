/*
 * Ends a mission and runs the results screen. Update keeps the score text current, and once no
 * Flesh-tagged objects remain while the end panel is hidden, it starts EndMission. EndMission
 * waits two seconds and rechecks the panel, so only the first overlapping coroutine proceeds. That
 * coroutine hides the HUD and player objects, freezes time, shows the score objects, and folds the
 * mission's results into the saved totals.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class p : MonoBehaviour
{
	public GameObject endmissionpanel;
	
	public GameObject enemyscore;
	public GameObject secretsscore;
	public GameObject accuracyscore;
	public GameObject timescore;
	public GameObject totalscore;
	public GameObject finalscore;
	public GameObject ranktext;
	public Text TotalScore;
	public object currentlevela;
	
	void Update ()
	{	
		// Once the last enemy is gone this starts a new EndMission every frame until the end panel
		// shows.
		if (GameObject.FindGameObjectsWithTag("Flesh").Length == 0 && endmissionpanel.active == false)
		StartCoroutine(EndMission());
		
		TotalScore.text = PlayerPrefs.GetInt("Score").ToString("n0");
	}
	
	IEnumerator EndMission()
	{
		// Copies started during these two seconds reach the recheck below and skip the body. Once
		// timeScale is set to 0, their scaled waits stop advancing.
		yield return new WaitForSeconds(2.0f);
		
		if (endmissionpanel.active == false)
		{
		endmissionpanel.active = true;
		
		GameObject.Find("Master Mobile Controls").active = false;
		GameObject.Find("Pause").active = false;
		GameObject.Find("Crosshair(Clone)").active = false;
		GameObject.Find("Weapon Name").active = false;
		GameObject.Find("Weapon Text").active = false;
		GameObject.Find("Rank").active = false;
		GameObject.Find("RankPanel").active = false;
		GameObject.Find("MUSIC").active = false;
		GameObject.Find("Timer").active = false;
		GameObject.Find("Strength").active = false;
		GameObject.Find("Overwhelm").active = false;
		
		GameObject.Find("!!!FPS Player").active = false;
		GameObject.Find("!!!FPS Weapons").active = false;
		GameObject.Find("!!!FPS Effects").active = false;
		
		Time.timeScale = 0;
		
		enemyscore.active = true;
		secretsscore.active = true;
		accuracyscore.active = true;
		timescore.active = true;
		
		PlayerPrefs.SetInt("MissionsPlayed", PlayerPrefs.GetInt("MissionsPlayed") + 1);
		
		PlayerPrefs.SetInt("AmmoEfficiencyTotal", PlayerPrefs.GetInt("AmmoEfficiencyTotal") + PlayerPrefs.GetInt("AmmoEfficiencyLevel"));
		
		// MissionsPlayed was just incremented, so a fresh profile divides by 1. The division is
		// integer: a total of 151 over 2 missions stores 75.
		PlayerPrefs.SetInt("AmmoEfficiencyAvg", PlayerPrefs.GetInt("AmmoEfficiencyTotal") / PlayerPrefs.GetInt("MissionsPlayed"));
		
		PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + PlayerPrefs.GetInt("MissionScore"));
		totalscore.active = true;
		finalscore.active = true;
		
		ranktext.active = true;
		// Rank is replaced with the stored NewRank value rather than recomputed from the updated
		// Score.
		PlayerPrefs.SetString("Rank", PlayerPrefs.GetString("NewRank"));
		
		currentlevela = Application.loadedLevelName;
		PlayerPrefs.SetString("CampaignMission", ((string)(currentlevela)));
		
		// Adds this level's found secrets to the running TotalSecrets count.
		PlayerPrefs.SetInt("TotalSecrets", PlayerPrefs.GetInt("TotalSecrets") + PlayerPrefs.GetInt("SecretsFoundCurrentLevel"));
		}
	}
	void Main ()
	{
		
	}
}
