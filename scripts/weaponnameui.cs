using UnityEngine;
using UnityEngine.UI;

public class weaponnameui : MonoBehaviour {

	public Text someText;
	public GameObject gun;

	// Use this for initialization
	void Start () {
		someText = GetComponent<Text>();
		
	}
	
	// Update is called once per frame
	void Update () {

		// Found again every frame, so the current Weapon-tagged object's name shows.
		gun = GameObject.FindGameObjectWithTag("Weapon");
		someText.text = gun.name;
		
	}
}
