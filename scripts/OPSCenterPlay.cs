/*
 * Every frame, stores the name of the assigned mapload object under MaptoLoad in PlayerPrefs.
 */
using UnityEngine;

public class OPSCenterPLAY : MonoBehaviour
{
	public GameObject mapload;
	public object mapname;
	
	void Update ()
	{
		mapname = mapload.name;
		
		PlayerPrefs.SetString("MaptoLoad", ((string)(mapname)));
	}
	void Main ()
	{
		
	}
}
