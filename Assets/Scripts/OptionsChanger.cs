using UnityEngine;
using UnityEngine.UI;

public class OptionsChanger : MonoBehaviour {

	public bool menuMusic;
	bool musicToggle;
	
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so the flag starts false until 1 is saved; the sound starts as
		// the flag says.
		menuMusic = (PlayerPrefs.GetInt("settingMenuMusic") == 1);
		AudioListener.volume = menuMusic ? 1 : 0;
	}
	
	public void ToggleMenuMusic() {
		menuMusic = !menuMusic;
		if(!menuMusic)	{
			// AudioListener.volume mutes all sound, not only music; the choice is saved as 0 or 1.
			AudioListener.volume = 0;
			PlayerPrefs.SetInt("settingMenuMusic", 0);
			UnityEngine.Debug.Log("music is off");
		}
		else {
			AudioListener.volume = 1;
			PlayerPrefs.SetInt("settingMenuMusic", 1);
			UnityEngine.Debug.Log("music is on");
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
