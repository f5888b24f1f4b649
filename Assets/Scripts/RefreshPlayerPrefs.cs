using UnityEngine;

public class RefreshPlayerPrefs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Erases every saved key, including the high score, coins and music settings.
		PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
