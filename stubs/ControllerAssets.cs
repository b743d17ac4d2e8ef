// Stand-in of the outside assets that the scripts use: the first-person controller asset's behaviours
// (WeaponBehavior, PlayerWeapons, FPSRigidBodyWalker, HorizontalBob, VerticalBob), with only the fields that
// the scripts set, and the touch-input asset's CFInput, which hands on to Input.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
}

public class PlayerWeapons : MonoBehaviour
{
	public int firstWeapon;
}

public class FPSRigidBodyWalker : MonoBehaviour
{
}

public class HorizontalBob : MonoBehaviour
{
}

public class VerticalBob : MonoBehaviour
{
}

public static class CFInput
{
	public static bool GetButton(string buttonName)
	{
		return Input.GetButton(buttonName);
	}
}
