// The three scenes that the game loads, built in code from its scripts with the public fields
// wired, as the Unity editor would have saved them.
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	public static void Build(string scene)
	{
		if(scene == "menu")
		{
			Menu();
		}
		else if(scene == "gameScreen")
		{
			Game();
		}
		else if(scene == "highscore")
		{
			Highscore();
		}
	}

	static GameObject Make(string name, float x = 0f, float y = 0f)
	{
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y);
		return made;
	}

	// An object with a collider, to enter a trigger or to be one.
	static GameObject Solid(string name, float x, float y, float width = 0.3f)
	{
		var made = Make(name, x, y);
		made.AddComponent<BoxCollider2D>().size = new Vector2(width, 0.3f);
		return made;
	}

	static Text Label(string name)
	{
		return Make(name).AddComponent<Text>();
	}

	static void Menu()
	{
		var car = Make("MenuCar", -2.94f, -0.74f);
		car.AddComponent<MenuCarMover>().car = car;
		var music = Make("MenuMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<MenuMusicController>();
		var buttons = Make("Menu");
		buttons.AddComponent<MainMenuButtons>();
		buttons.AddComponent<MenuButtons>();
		var toggle = Make("MusicToggle");
		toggle.AddComponent<Toggle>();
		toggle.AddComponent<ToggleChecker>();
		toggle.AddComponent<OptionsChanger>();
		Make("Options").AddComponent<OptionsScript>();
		// Left off, so that a visit to the menu keeps the saved values.
		var reset = Make("Reset");
		reset.AddComponent<RefreshPlayerPrefs>();
		reset.SetActive(false);
	}

	static void Game()
	{
		// Taps steer first, so that the keys and buttons keep the car in its lane band last.
		Make("Touch Object").AddComponent<TouchScript>().speed = 0.01f;
		var board = Scoreboard();
		board.gameObject.AddComponent<AudioSource>();
		var crashedMenu = Make("CrashedMenu");
		crashedMenu.AddComponent<MainMenuButtons>();
		crashedMenu.SetActive(false);
		var car = Solid("Car", -2f, -0.45f);
		car.tag = "Player";
		car.AddComponent<AudioSource>();
		car.AddComponent<CarMovement>().scoreCounter = board.scoreCounter;
		var hits = car.AddComponent<HitScript>();
		hits.crashedMenu = crashedMenu;
		hits.scoreCounter = board.scoreCounter;
		hits.livesText = Label("LivesText");
		hits.coinAudio = new AudioClip { name = "coin" };
		hits.tireCollectAudio = new AudioClip { name = "tire" };
		hits.bumpAudio = new AudioClip { name = "bump" };
		Make("Controls").AddComponent<ControlButtons>();
		Make("StepButtons").AddComponent<ControlButtonsScript>();
		Make("Main Camera").AddComponent<CameraMovement>();
		var music = Make("GameMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<GameMusicController>();
		Solid("CoinLooper", -4f, -0.7f).AddComponent<CoinLooper>();
		Solid("CoinDestroyer", -5f, -0.7f).AddComponent<CoinDestroyer>();
		Solid("BgLooper", -6f, 0f).AddComponent<BgLooperScript>();
		Solid("bg1", 0f, 0f, 3.55f);
		Solid("bg2", 3.55f, 0f, 3.55f);
		Solid("boulder1", 1.5f, -0.45f);
		Solid("boulder2", 3.3f, -0.84f);
		Solid("coin1", 2.4f, -0.542f);
		Solid("coin2", 4.2f, -0.87f);
		Solid("Tire", 6f, -0.45f);
	}

	static void Highscore()
	{
		Scoreboard();
		Make("Menu").AddComponent<MainMenuButtons>();
		// No car here for the camera to follow.
		Make("Main Camera", 1f, 0f).AddComponent<CameraMovement>();
	}

	// The RockLooper that counts the score, and the Scripts object whose ScoreViewer shows it.
	static ScoreViewer Scoreboard()
	{
		var viewer = Make("Scripts").AddComponent<ScoreViewer>();
		viewer.scoreCounter = Solid("RockLooper", -4f, -0.6f);
		viewer.scoreCounter.AddComponent<RockLooperScript>();
		viewer.currentScore = Label("ScoreText");
		viewer.highscore = Label("HighscoreText");
		return viewer;
	}
}
