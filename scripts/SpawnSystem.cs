/*
 * A short-lived spawner that runs for 5 s and then destroys its own GameObject, which also stops
 * its coroutine. Every 0.75 s it clones prefab at a random offset of -15 to 14 units along its
 * forward axis, while 1 to 11 Flesh-tagged objects exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SpawnSystem : MonoBehaviour
{
	public Transform prefab;

	public int enemies;

	public int i;

	public virtual IEnumerator Start()
	{
		StartCoroutine("SpawnDelay");
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
	}

	public virtual void Update()
	{
		enemies = GameObject.FindGameObjectsWithTag("Flesh").Length;
		i = UnityEngine.Random.Range(-15, 15);
	}

	public virtual IEnumerator SpawnDelay()
	{
		for (; ; )
		{
			yield return new WaitForSeconds(0.75f);
			if (((enemies >= 1) && (enemies <= 11)))
				Instantiate(prefab, transform.position + (i * transform.forward), transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
