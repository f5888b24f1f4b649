/*
 * Handles the car's trigger hits. A coin is destroyed and counted, and a tire is moved ahead and
 * gives a life. Anything else costs a life, or ends the run when lives is below 2. `lives` is
 * static; Awake sets up ads and resets it to 4. The final hit reads the score from
 * RockLooperScript on scoreCounter and adds it to the saved "coins" total. It also shows the
 * crashed menu, advances the ad counters stored on ScoreViewer and nearly stops game time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class HitScript : MonoBehaviour {

	
	public GameObject crashedMenu;
	public GameObject scripts;
	public GameObject scoreCounter;
	private int score;
	private GameObject touchObject;
	public static int lives;
	private int coins;
	public Text livesText;
	public AudioClip tireCollectAudio;
	public AudioClip bumpAudio;
	public AudioClip coinAudio;
	
	void OnTriggerEnter2D(Collider2D collider)	{
		if(collider.name.Contains("coin"))	{
			Destroy(collider.gameObject);
			coins = coins + 1;
			GetComponent<AudioSource>().clip = coinAudio;
			GetComponent<AudioSource>().Play();
		}
		else if(collider.name == "Tire") {
			System.Random r = new System.Random();
			// Next's upper bound is exclusive, so this gives 20 to 60, and the tire jumps 35.5 to
			// 106.5 units ahead (20 × 1.775 = 35.5).
			int random = r.Next(20, 61);
			Vector3 newPos = collider.gameObject.transform.position;
			newPos.x = newPos.x + (random * 1.775f);
			collider.gameObject.transform.position = newPos;
			lives = lives + 1;
			livesText.text = "x " + lives;
			GetComponent<AudioSource>().clip = tireCollectAudio;
			GetComponent<AudioSource>().Play();
		}
		else {
			GetComponent<AudioSource>().clip = bumpAudio;
			GetComponent<AudioSource>().Play();
			// Starting from 4, hits at 4, 3 and 2 only drop lives to 3, 2 and 1. The next hit at 1
			// ends the run and shows 0. A tire in between pushes this back.
			if(lives < 2) {
				lives = lives - 1;
				livesText.text = "x " + lives;
				touchObject = GameObject.Find("Touch Object");
				touchObject.SetActive(false);
				crashedMenu.SetActive(true);
				scripts = GameObject.Find("Scripts");
				AudioSource crashedMenuMusic = scripts.GetComponent<AudioSource>();
				crashedMenuMusic.enabled = false;
				RockLooperScript rockScript = scoreCounter.GetComponent<RockLooperScript>();
				score = rockScript.score;
				// A missing key reads as 0. The saved total grows by this run's rock score, not by
				// `coins`.
				int coinCounter = PlayerPrefs.GetInt("coins", 0);
				int totalCoinsLastFewTurns;	
				totalCoinsLastFewTurns = coinCounter + score;
				PlayerPrefs.SetInt("coins", totalCoinsLastFewTurns);
				UnityEngine.Debug.Log("Coins this turn: " + score);
				UnityEngine.Debug.Log("YOUR COINS ARE: " + totalCoinsLastFewTurns);
				
				if(ScoreViewer.firstTimeAd)
				{
					Advertisement.Show ();
					ScoreViewer.firstTimeAd = false;
				}
				
				// The first crash shows an ad through firstTimeAd and moves adCounter from 0 to 1.
				// Crashes two to four raise it to 4, and the fifth shows an ad and resets it.
				// After that, every fifth crash shows one.
				if (ScoreViewer.adCounter <= 3)
				{
					ScoreViewer.adCounter++;
				}
				else
				{
					Advertisement.Show ();
					ScoreViewer.adCounter = 0;
				}
				Time.timeScale = 0.000001f;

			}
			else {
			lives = lives - 1;
			livesText.text = "x " + lives;
			}
		}
	}
	
	
	void Awake() {
		if(Advertisement.isSupported) {
			Advertisement.allowPrecache = true;	
			// The second argument is Unity Ads' test-mode flag.
			Advertisement.Initialize("YOUR_GAME_ID", false);
			
		}
		
		lives = 4;
		livesText.text = "x " + lives;
	}
	
	/// <summary>
	/// Holds time almost still, waits in scaled time, then restores the time scale, hides the
	/// crashed menu and loads the "menu" scene.
	/// </summary>
	IEnumerator waitThreeSeconds()
	{
		Time.timeScale = 0.000001f;
    	yield return new WaitForSeconds(.000003f);
		Time.timeScale = 1f;
		print("waited for 3 seconds");
		crashedMenu.SetActive(false);
		Application.LoadLevel("menu");	
	}

}
