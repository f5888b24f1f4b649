/*
 * Keeps a single music object alive across scene loads, removes any object named MenuMusic, and
 * mutes the music whenever the time scale is below 1.
 */
using UnityEngine;

public class GameMusicController : MonoBehaviour 
{
    void Update()
    {
        if (Time.timeScale < 1.0f)
        {
            gameObject.GetComponent<AudioSource>().volume = 0.0f;
        }
        
        else
        {
            gameObject.GetComponent<AudioSource>().volume = 1.0f;
        }
    }

    static GameMusicController instance = null;
    public static GameMusicController Instance
      {
        get { return instance; }
      }
    void Awake()
      {
        // A later copy, such as one loaded with a new scene, destroys itself, so only the first
        // instance stays.
        if (instance != null && instance != this) 
        {
          Destroy(this.gameObject);
          return;
        }
        else 
        {
          instance = this;
        }
        GameObject musicPlayer = GameObject.Find("MenuMusic");
        if (musicPlayer)
        {
          Destroy(musicPlayer);
        }
        DontDestroyOnLoad(this.gameObject);
      }
}
