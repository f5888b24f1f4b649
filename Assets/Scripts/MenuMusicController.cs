/*
 * Keeps a single instance alive across scene loads. A later copy destroys itself, and the first
 * one removes any "GameMusic" object before surviving.
 */
using UnityEngine;

public class MenuMusicController : MonoBehaviour {

	private static MenuMusicController instance = null;
	public static MenuMusicController Instance {
		get { return instance; }
	}
	
	void Awake() {
		if(instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		else {
			instance = this;
		}
		GameObject gameMusicObject = GameObject.Find("GameMusic");
		if(gameMusicObject)	{
			Destroy(gameMusicObject);
		}
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Update () {
	
	}
}
