using UnityEngine;
using UnityEngine.UI;

public class ToggleChecker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so the toggle starts off until music is saved as on.
		if(PlayerPrefs.GetInt("settingMenuMusic") == 0) {
			UnityEngine.Debug.Log("Initialized to off");
			gameObject.GetComponent<Toggle>().isOn = false;
		}
		else {
			UnityEngine.Debug.Log("Initialized to on");
			gameObject.GetComponent<Toggle>().isOn = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
