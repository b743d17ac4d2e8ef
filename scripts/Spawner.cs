/*
 * Every 3 s, for as long as the object lives, it clones prefab at a random offset of -35 to 34
 * units along its forward axis. It spawns only while 4 to 11 Flesh-tagged objects exist, so three
 * or fewer leave it idle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Spawner : MonoBehaviour
{
	public Transform prefab;

	public int enemies;

	public int i;

	public virtual void Start()
	{
		StartCoroutine("SpawnDelay");
	}

	public virtual void Update()
	{
		enemies = GameObject.FindGameObjectsWithTag("Flesh").Length;
		i = UnityEngine.Random.Range(-35, 35);
	}

	public virtual IEnumerator SpawnDelay()
	{
		while (true)
		{
			yield return new WaitForSeconds(3);
			if (((enemies >= 4) && (enemies <= 11)))
				Instantiate(prefab, transform.position + (i * transform.forward), transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
