/*
 * On Start, adds one to the current-level and total kill counters and 100 to Score in PlayerPrefs,
 * so each instance that starts counts once.
 */
using UnityEngine;

public class Monstercount : MonoBehaviour
{	
	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.SetInt("EnemiesKilledCurrentLevel", PlayerPrefs.GetInt("EnemiesKilledCurrentLevel") + 1);
		
		PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 100);
		
		PlayerPrefs.SetInt("TotalEnemiesKilled", PlayerPrefs.GetInt("TotalEnemiesKilled") + 1);
	}
	void Main ()
	{
		
	}
}
