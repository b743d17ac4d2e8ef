using UnityEngine;

/// <summary>
/// Has no fields and no Unity callbacks, so attaching it changes nothing.
/// </summary>
public class GOoffandon : MonoBehaviour
{
	void Main ()
	{
		
	}
}
