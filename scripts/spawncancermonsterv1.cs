/*
 * Every five seconds, spawns the prefab at or near this spawner while the number of objects tagged
 * Flesh is from 2 to 10. Update refreshes that count and a random offset every frame, and the
 * coroutine reads them.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class spawncancermonsterv1 : MonoBehaviour
{
    public Transform prefab;
    [NonSerialized]
    public int enemies;
    [NonSerialized]
    public int i;

    public virtual void Start()
    {
        StartCoroutine("SpawnDelay");
    }

    public virtual void Update()
    {
        enemies = GameObject.FindGameObjectsWithTag("Flesh").Length;
        // The int form of Range excludes its top, so i is -1 or 0: a spawn lands one unit behind
        // the spawner or on it.
        i = UnityEngine.Random.Range(-1, 1);
    }

    public virtual System.Collections.IEnumerator SpawnDelay()
    {
        while (true)
        {
            yield return new WaitForSeconds(5);
            // With fewer than 2 or more than 10 Flesh objects, this five-second cycle passes
            // without spawning.
            if (enemies <= 10 && enemies > 1)
                Instantiate(prefab, transform.position + i*transform.forward, transform.rotation);
        }
    }

    public virtual void Main()
    {
    }
}
