/*
 * Pushes each rule of the game to its edges through the same typed commands: the lane band, the
 * speed cap, lives, ads, the highscore, the music and a camera with nothing to follow. Statics
 * that outlive a test are reset where a test counts on them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, related cases together.
public class RuleTests : PlayerTests
{
	/// <summary>
	/// Four boulder hits use up the four starting lives and end the run, raising CrashedMenu.
	/// </summary>
	static readonly string[] crash = Enumerable.Repeat("hit Car boulder1", 4).ToArray();

	[Fact]
	public void LaneBandHoldsAtBothEdgesForKeysAndButtons()
	{
		Run("click Menu StartGame", "hold W", "frames 5", "release W");
		Assert.Equal(-0.45f, At("Car").y, 3);
		// Thirty S frames would move the car 1.5 down; the band stops it at -0.8 even with the
		// pull run first.
		Run("hold S", "frames 30");
		Assert.Equal(-0.8f, At("Car").y, 3);
		Run("release S", "click Controls upButton", "frames 30", "click Controls upButtonUnPressed");
		Assert.Equal(-0.45f, At("Car").y, 3);
		Run("click Controls downButton", "frames 30", "click Controls downButtonUnPressed");
		Assert.Equal(-0.8f, At("Car").y, 3);
		Run("click StepButtons downButton");
		Assert.Equal(-0.8f, At("Car").y, 3);
		// Ten steps of 0.05 would overshoot by 0.15; the top holds at -0.45.
		Run(Enumerable.Repeat("click StepButtons upButton", 10).ToArray());
		Assert.Equal(-0.45f, At("Car").y, 3);
	}

	[Fact]
	public void ForwardSpeedGrowsWithTheScoreUpToSix()
	{
		Run("click Menu StartGame");
		var car = GameObject.Find("Car").GetComponent<CarMovement>();
		// The frame lets the car read the new score: 40 points lift the speed from 1 to 3, and 120
		// stay at the cap of 6.
		Run(Enumerable.Repeat("hit RockLooper boulder1", 40).Append("frames 1").ToArray());
		Assert.Equal(3f, car.forwardSpeed, 3);
		Run(Enumerable.Repeat("hit RockLooper boulder1", 80).Append("frames 1").ToArray());
		Assert.Equal(6f, car.forwardSpeed, 3);
	}

	[Fact]
	public void EachHitCostsALifeAndTheLastEndsTheRun()
	{
		// Two points and a tire give 5 lives; the first four hits leave play running, and the
		// fifth ends it and adds the run's 2 points to the 10 saved coins.
		Run("click Menu StartGame", "hit RockLooper boulder1", "hit RockLooper boulder1", "hit Car Tire");
		PlayerPrefs.SetInt("coins", 10);
		for(int lives = 4; lives >= 1; lives--)
		{
			Run("hit Car boulder1");
			Assert.Equal("x " + lives, Text("LivesText"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Null(GameObject.Find("CrashedMenu"));
		}
		Run("hit Car boulder1");
		Assert.Equal("x 0", Text("LivesText"));
		Assert.NotNull(GameObject.Find("CrashedMenu"));
		Assert.Null(GameObject.Find("Touch Object"));
		Assert.False(GameObject.Find("Scripts").GetComponent<AudioSource>().enabled);
		Assert.Equal(12, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0.000001f, Time.timeScale);
	}

	[Fact]
	public void AdsShowOnTheFirstCrashAndEveryFifth()
	{
		// These statics survive earlier tests, so they are set to a first run's values.
		ScoreViewer.firstTimeAd = true;
		ScoreViewer.adCounter = 0;
		Run("click Menu StartGame");
		var shown = Enumerable.Range(1, 10).Where(run =>
		{
			string printed = Run(crash.Append("click CrashedMenu StartGame").ToArray());
			// Two pieces mean exactly one ad was printed in that run.
			return printed.Split("Advertisement: show").Length == 2;
		});
		Assert.Equal(new[] { 1, 5, 10 }, shown.ToArray());
	}

	[Fact]
	public void OnlyAScoreAboveTheSavedHighscoreIsSavedAndPosted()
	{
		PlayerPrefs.SetInt("highscore", 2);
		// A score equal to the saved 2 neither saves nor posts; 3 does both.
		string printed = Run("click Menu StartGame", "hit RockLooper boulder1", "hit RockLooper boulder1", "frames 1");
		Assert.Equal("Highscore: 2", Text("HighscoreText"));
		Assert.DoesNotContain("Social: score", printed);
		printed = Run("hit RockLooper boulder1", "frames 1");
		Assert.Equal(3, PlayerPrefs.GetInt("highscore"));
		Assert.Contains("Social: score 3 on LEADERBOARD_ID", printed);
	}

	[Fact]
	public void GameMusicIsMutedWhilePlayIsFrozenAndCopiesGo()
	{
		Run(crash.Prepend("click Menu StartGame").Append("frames 1").ToArray());
		Assert.Equal(0f, GameObject.Find("GameMusic").GetComponent<AudioSource>().volume);
		Run("click CrashedMenu StartGame", "frames 1");
		Assert.Equal(1f, GameObject.Find("GameMusic").GetComponent<AudioSource>().volume);
		// Restarting from the crashed menu must not leave a second active GameMusic.
		Assert.Equal(1, Count("GameMusic"));
		Run("activate CrashedMenu", "click CrashedMenu BackToMenu", "click Menu ViewHighscore", "click Menu BackToMenu");
		Assert.Equal(1, Count("MenuMusic"));
	}

	[Fact]
	public void CameraWithNoPlayerLogsAndStaysPut()
	{
		Assert.Contains("Error: Couldn't find an object with tag 'Player'!", Run("click Menu ViewHighscore"));
		Run("frames 5");
		Assert.Equal(1f, At("Main Camera").x);
	}
}
