/*
 * Keeps a single instance alive across scene loads. On its first Awake it copies the saved menu
 * and game music settings into static ints, which are 0 when never saved.
 */
using UnityEngine;

public class OptionsScript : MonoBehaviour {
	
	private static OptionsScript instance = null;
	public static OptionsScript Instance {
		get { return instance; }
	}
	
	public static int settingMenuMusic;
	public static int settingGameMusic;
	
	void Awake() {
		if(instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		else {
			instance = this;
		}
		settingMenuMusic = PlayerPrefs.GetInt("settingMenuMusic");
		settingGameMusic = PlayerPrefs.GetInt("settingGameMusic");
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
