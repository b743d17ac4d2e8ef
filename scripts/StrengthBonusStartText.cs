/*
 * Deactivates its own game object once its attached AudioSource is no longer playing.
 */
using UnityEngine;

[System.Serializable]
public class StrengthBonusStartText : MonoBehaviour
{
	public virtual void  Update (){
	
		if (!GetComponent<AudioSource>().isPlaying)gameObject.SetActive(false);
	}

	public virtual void Main (){}
}
