/*
 * Counts and recycles boulders. When one passes this trigger it is moved ahead into a random lane
 * and `score` rises by one. ScoreViewer reads `score` every frame and HitScript reads it on a
 * crash.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class RockLooperScript : MonoBehaviour {

	private int numRocks = 6;
	public int score;
	
	void OnTriggerEnter2D(Collider2D collider)	{
		if(collider.name.Contains("boulder"))	{
			float movementRockOffset = 1.775f;
			Vector3 newPos = collider.transform.position;
			// 6 × 1.775 places the rock 10.65 units further along.
			newPos.x = newPos.x + (numRocks * movementRockOffset);
			System.Random r = new System.Random();
			// Next(1, 3) returns 1 or 2, so each lane is equally likely.
			int random = r.Next(1, 3);
			if(random == 1)
				newPos.y = -0.45f;
			else
				newPos.y = -.84f;
			collider.transform.position = newPos;
			score = score + 1;
			// Score rises one at a time, so each achievement is reported once per run, as the
			// score passes that value.
			if(score == 10) {
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_10_POINTS_ID", 100.0f, (bool success) => {
				});
			}
			else if(score == 50) {
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_50_POINTS_ID", 100.0f, (bool success) => {
				});
			}
			else if(score == 100) {
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_100_POINTS_ID", 100.0f, (bool success) => {
				});
			}
			else if (score == 200) {
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_200_POINTS_ID", 100.0f, (bool success) => {
				});
			}
		}
	}
}
