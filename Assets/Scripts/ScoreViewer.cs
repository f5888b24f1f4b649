using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class ScoreViewer : MonoBehaviour {
	
	GameObject g;
	int scoree;
	public GameObject scoreCounter;
	public Text currentScore;
	public Text highscore;
	public static int adCounter;
	/// <summary>
	/// Static, so the first-crash ad shows once per app session.
	/// </summary>
	public static bool firstTimeAd = true;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		g = GameObject.Find ("RockLooper");
		RockLooperScript rockScript = scoreCounter.GetComponent<RockLooperScript>();
		scoree = rockScript.score;		
		currentScore.text = "Score: " + scoree;
		int previousScore = PlayerPrefs.GetInt("highscore", 0);
		// Runs every frame, so the high score is saved and posted live each time the run score
		// goes past the stored value.
		if(scoree > previousScore) {
			PlayerPrefs.SetInt("highscore", scoree);
			highscore.text = "Highscore: " + scoree;
			UnityEngine.Social.ReportScore(scoree, "LEADERBOARD_ID", (bool success) => {
				if(success) {
					UnityEngine.Debug.Log("Highscore posted!");
				}
			});
		}
		else 
			highscore.text = "Highscore: " + previousScore;
	}
}
