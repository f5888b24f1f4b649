/*
 * Drives each job of the game through typed commands on the fresh menu that PlayerTests sets up,
 * then checks positions, texts, saved values and printed lines. Car heights are traced frame by
 * frame from -0.45, with the touch pull applied before the key or button step in each frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the game. In the game scene the touch area pulls the car 0.01 a frame toward
// its lane, and a frame moves it 3/60 = 0.05 by key or button.
public class JobTests : PlayerTests
{
	[Fact]
	public void MenuButtonsLoadTheirScenesAndExitQuits()
	{
		// StartGame must put time back to 1 after a slowed run.
		Time.timeScale = 0.5f;
		Run("click Menu StartGame");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("Car"));
		// CrashedMenu starts inactive, and only activate also finds inactive objects, so it comes
		// before the click.
		Run("activate CrashedMenu", "click CrashedMenu BackToMenu", "click Menu ViewHighscore");
		Assert.NotNull(GameObject.Find("HighscoreText"));
		Assert.Null(GameObject.Find("MenuCar"));
		Run("click Menu BackToMenu", "click Menu startGame");
		Assert.NotNull(GameObject.Find("Car"));
		// ExitGame sets quitting, so Main stops reading and the StartGame line after it never
		// runs.
		Console.SetIn(new StringReader("click Menu ExitGame\nclick Menu StartGame\n"));
		Program.Main();
		Assert.Contains("Exiting game!!!", output.ToString());
		Assert.Null(GameObject.Find("Car"));
	}

	[Fact]
	public void KeysSteerWhileTheCarRunsRight()
	{
		// From -0.45 the S step gives -0.5; two more frames with the pull give -0.54 and -0.58,
		// then W gives -0.57 + 0.05 = -0.52.
		Run("click Menu StartGame", "hold S", "frames 1");
		Assert.Equal(-0.5f, At("Car").y, 3);
		Run("frames 2", "release S", "hold W", "frames 1");
		Assert.Equal(-0.52f, At("Car").y, 3);
		Assert.Equal(-2f + 4 / 60f, At("Car").x, 3);
	}

	[Fact]
	public void HeldButtonsMoveTheCarUntilReleased()
	{
		// The held frames give -0.5, -0.54 and -0.58; up then gives -0.58 + 0.01 + 0.05 = -0.52,
		// and after the release only the pull moves it, to -0.51.
		Run("click Menu StartGame", "click Controls downButton", "frames 3");
		Assert.Equal(-0.58f, At("Car").y, 3);
		Run("click Controls downButtonUnPressed", "click Controls upButton", "frames 1");
		Assert.Equal(-0.52f, At("Car").y, 3);
		Run("click Controls upButtonUnPressed", "frames 1");
		Assert.Equal(-0.51f, At("Car").y, 3);
	}

	[Fact]
	public void PressedButtonsMoveTheCarOneStep()
	{
		// Step buttons move 0.05 at the click itself, with no frame run.
		Run("click Menu StartGame", "click StepButtons downButton");
		Assert.Equal(-0.5f, At("Car").y, 3);
		Run("click StepButtons upButton");
		Assert.Equal(-0.45f, At("Car").y, 3);
	}

	[Fact]
	public void TapSwitchesTheLane()
	{
		// The tap picks the lower lane, so one pull gives -0.46; 41 frames cover the 0.35 gap and
		// MoveTowards holds at -0.8, and a second tap brings it back to -0.45.
		Run("click Menu StartGame", "tap", "frames 1");
		Assert.Equal(-0.46f, At("Car").y, 3);
		Run("frames 40");
		Assert.Equal(-0.8f, At("Car").y, 3);
		Run("tap", "frames 40");
		Assert.Equal(-0.45f, At("Car").y, 3);
	}

	[Fact]
	public void CameraKeepsItsOffsetFromTheCar()
	{
		Run("click Menu StartGame", "frames 60");
		Assert.Equal(2f, At("Main Camera").x - At("Car").x, 3);
	}

	[Fact]
	public void LoopersMoveTheRoadAhead()
	{
		// bg1 goes from 0 to five bg widths, 17.75; coin1 stays and a clone appears two widths
		// ahead, 7.1, at one of the two coin heights; boulder2 goes three widths ahead, 10.65, and
		// the score counts 1.
		Run("click Menu StartGame", "hit BgLooper bg1", "hit CoinLooper coin1", "hit CoinDestroyer coin2", "hit RockLooper boulder2");
		Assert.Equal(5 * 3.55f, At("bg1").x, 3);
		Assert.Equal(2.4f, At("coin1").x, 3);
		Assert.Equal(2.4f + 7.1f, At("coin1(Clone)").x, 3);
		Assert.Contains(At("coin1(Clone)").y, new[] { -0.542f, -0.87f });
		Assert.Null(GameObject.Find("coin2"));
		Assert.Equal(3.3f + 10.65f, At("boulder2").x, 3);
		Assert.Contains(At("boulder2").y, new[] { -0.45f, -0.84f });
		Assert.Equal(1, GameObject.Find("RockLooper").GetComponent<RockLooperScript>().score);
	}

	[Fact]
	public void AchievementsAreReportedOnlyAtTheirScore()
	{
		Run("click Menu StartGame");
		// Fifty points pass both marks once; a report at any other score would add a line.
		string printed = Run(Enumerable.Repeat("hit RockLooper boulder1", 50).ToArray());
		var reports = printed.Split('\n').Where(line => line.StartsWith("Social: progress")).ToArray();
		Assert.Equal(new[] { "Social: progress 100 on ACHIEVEMENT_10_POINTS_ID", "Social: progress 100 on ACHIEVEMENT_50_POINTS_ID" }, reports);
	}

	[Fact]
	public void CoinsTiresAndBouldersAreHit()
	{
		string printed = Run("click Menu StartGame");
		// Lives start at 4; the tire adds one and moves between 10 and 30 bg widths ahead, and a
		// boulder takes one away.
		Assert.Contains("Advertisement: initialize", printed);
		Assert.Equal("x 4", Text("LivesText"));
		printed = Run("hit Car coin1", "hit Car Tire");
		Assert.Null(GameObject.Find("coin1"));
		Assert.Contains("Car plays coin", printed);
		Assert.Contains("Car plays tire", printed);
		Assert.Equal("x 5", Text("LivesText"));
		Assert.InRange(At("Tire").x, 6f + 35.5f, 6f + 106.5f);
		Assert.Contains("Car plays bump", Run("hit Car boulder1"));
		Assert.Equal("x 4", Text("LivesText"));
	}

	[Fact]
	public void ScoreAndHighscoreAreShownSavedAndPosted()
	{
		// The frame after the hits lets the per-frame scripts show, save and post the count.
		string printed = Run("click Menu StartGame", "hit RockLooper boulder1", "hit RockLooper boulder1", "frames 1");
		Assert.Equal("Score: 2", Text("ScoreText"));
		Assert.Equal("Highscore: 2", Text("HighscoreText"));
		Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
		Assert.Contains("Social: score 2 on LEADERBOARD_ID", printed);
	}

	[Fact]
	public void EachSceneKeepsOnlyItsOwnMusic()
	{
		Run("click Menu StartGame");
		Assert.Equal(0, Count("MenuMusic"));
		Assert.Equal(1, Count("GameMusic"));
		Run("activate CrashedMenu", "click CrashedMenu BackToMenu");
		Assert.Equal(1, Count("MenuMusic"));
		Assert.Equal(0, Count("GameMusic"));
	}

	[Fact]
	public void MusicOptionIsToggledSavedAndReadOnce()
	{
		// Nothing saved reads as off for the sound as for the toggle; the first press turns it on.
		Assert.False(GameObject.Find("MusicToggle").GetComponent<Toggle>().isOn);
		// Player.Start set the volume to 1 before loading the menu, so a menu script turned it to
		// 0 from the missing setting.
		Assert.Equal(0f, AudioListener.volume);
		Run("click MusicToggle ToggleMenuMusic");
		Assert.Equal(1f, AudioListener.volume);
		PlayerPrefs.SetInt("settingMenuMusic", 1);
		// The restart rebuilds the menu, so the saved 1 reaches both the toggle and the static
		// setting.
		Player.Start();
		Assert.True(GameObject.Find("MusicToggle").GetComponent<Toggle>().isOn);
		Assert.Equal(1, OptionsScript.settingMenuMusic);
		Run("click MusicToggle ToggleMenuMusic");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("settingMenuMusic"));
		Run("click MusicToggle ToggleMenuMusic", "click MusicToggle ToggleMenuMusic", "click Menu StartGame");
		// Options outlives the game scene's load, and back in the menu only one active copy
		// remains.
		Assert.NotNull(GameObject.Find("Options"));
		Run("activate CrashedMenu", "click CrashedMenu BackToMenu");
		Assert.Equal(1, OptionsScript.settingMenuMusic);
		Assert.Equal(1, Count("Options"));
		Run("click MusicToggle ToggleMenuMusic");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("settingMenuMusic"));
	}

	[Fact]
	public void ResetErasesTheSavedValuesWhenItStarts()
	{
		PlayerPrefs.SetInt("highscore", 7);
		// Reset is built inactive, so reloading the menu keeps the values; activating it runs its
		// Start through Wake, and the -1 default shows the key is gone.
		Run("click Menu BackToMenu");
		Assert.Equal(7, PlayerPrefs.GetInt("highscore"));
		Run("activate Reset");
		Assert.Equal(-1, PlayerPrefs.GetInt("highscore", -1));
	}

	[Fact]
	public void MenuCarDrivesRightAndWraps()
	{
		Run("frames 95");
		// At 5 a second, 95 frames reach about 4.977; the next frame puts the car back at its
		// start.
		Assert.Equal(-2.94f + 95 * 5 / 60f, At("MenuCar").x, 3);
		Run("frames 1");
		Assert.Equal(new Vector3(-2.94f, -0.74f).ToString(), At("MenuCar").ToString());
	}
}
