/*
 * Holds two assignable scene object references and runs no behaviour of its own.
 */
using UnityEngine;

public class Airstrike : MonoBehaviour
{
	public GameObject airstriketext;
	public GameObject airstrikeinit;
	
	void Main ()
	{
		
	}
}
