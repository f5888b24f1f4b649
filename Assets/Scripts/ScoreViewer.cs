/*
 * Each frame, copies RockLooperScript's score into the score text and compares it with the saved
 * "highscore". A higher score is saved and posted to the leaderboard. Its static ad counters are
 * driven by HitScript.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class ScoreViewer : MonoBehaviour {
	
	int score;
	public GameObject scoreCounter;
	public Text currentScore;
	public Text highscore;
	public static int adCounter;
	public static bool firstTimeAd = true;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		RockLooperScript rockScript = scoreCounter.GetComponent<RockLooperScript>();
		score = rockScript.score;		
		currentScore.text = "Score: " + score;
		int previousScore = PlayerPrefs.GetInt("highscore", 0);
		// With a saved best of 12, reaching 13 saves and reports 13 once. The next frame sees 13 >
		// 13 as false and only shows it.
		if(score > previousScore) {
			PlayerPrefs.SetInt("highscore", score);
			highscore.text = "Highscore: " + score;
			UnityEngine.Social.ReportScore(score, "LEADERBOARD_ID", (bool success) => {
				if(success) {
					UnityEngine.Debug.Log("Highscore posted!");
				}
			});
		}
		else 
			highscore.text = "Highscore: " + previousScore;
	}
}
