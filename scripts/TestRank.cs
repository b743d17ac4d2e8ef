/*
 * Every frame, copies a UI text label's contents into the saved player preference "Rank".
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TestRank : MonoBehaviour {
	public Text testingrank;
	public object testranklevel;

	public virtual void Update() {
		testranklevel = testingrank.text;
		object value = testranklevel;
		// A value that is not already a string is converted to one before it is saved.
		if (!(value is string)) value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(string));
		PlayerPrefs.SetString("Rank", value as string);
	}

	public virtual void Main() {
	}
}
