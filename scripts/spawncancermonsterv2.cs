/*
 * Spawns copies of prefab every two seconds, starting ten seconds in, while one to eleven
 * Flesh-tagged objects exist.
 */
using UnityEngine;
using System.Collections;

public class spawncancermonsterv2 : MonoBehaviour {

	public Transform prefab;
	public int enemies;
	public int i;

	IEnumerator Start () {
		yield return new WaitForSeconds(10);
		StartCoroutine("SpawnDelay");
	}

	// Update is called once per frame
	void Update () {
		enemies = GameObject.FindGameObjectsWithTag("Flesh").Length;
		// Integer Range excludes the max, so i is -1 or 0: one unit behind or at the spawner.
		i = Random.Range(-1,1);

	}

	IEnumerator SpawnDelay () {
		while (true){
			yield return new WaitForSeconds(2);
			if (enemies >= 1 && enemies <= 11)
				Instantiate(prefab, transform.position + i * transform.forward, transform.rotation);
		}
	}
}
