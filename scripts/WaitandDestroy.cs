/*
 * Destroys its own game object twenty seconds after it starts, using a coroutine Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaitandDestroy : MonoBehaviour
{
	public virtual IEnumerator  Start (){
		
		yield return new WaitForSeconds(20);
	
		Destroy(gameObject);
	}

	public virtual void Main (){}
}
