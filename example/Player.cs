// The Unity player's part: loads the scenes, wakes and starts their scripts, runs frames and turns
// typed commands into input, clicks and trigger hits.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Player
{
	// The objects that have had Awake and the scripts that have had Start.
	static readonly HashSet<Object> woken = new HashSet<Object>();

	// Starts afresh in the menu, with time running, sound at full volume and no key held.
	public static void Start()
	{
		foreach(var gameObject in GameObject.all.ToArray())
		{
			Object.Destroy(gameObject);
		}
		woken.Clear();
		Input.held.Clear();
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Application.quitting = false;
		Load("menu");
	}

	// Every object that DontDestroyOnLoad doesn't keep goes before the new scene is built.
	static void Load(string scene)
	{
		Application.levelToLoad = null;
		foreach(var gameObject in GameObject.all.Where(g => !g.kept).ToArray())
		{
			Object.Destroy(gameObject);
		}
		Scenes.Build(scene);
		Wake();
	}

	// Awake for each active object new to play, then Start for each of its scripts.
	static void Wake()
	{
		foreach(var gameObject in GameObject.all.ToArray())
		{
			if(gameObject.activeSelf && woken.Add(gameObject))
			{
				Send(gameObject, "Awake");
			}
		}
		foreach(var gameObject in GameObject.all.ToArray())
		{
			foreach(var script in gameObject.scripts)
			{
				if(gameObject && gameObject.activeSelf && woken.Add(script))
				{
					script.Receive("Start");
				}
			}
		}
	}

	static void Send(GameObject gameObject, string method, object value = null)
	{
		foreach(var script in gameObject.scripts)
		{
			if(gameObject && gameObject.activeSelf)
			{
				script.Receive(method, value);
			}
		}
	}

	static void Frame()
	{
		Wake();
		foreach(var method in new[] { "FixedUpdate", "Update" })
		{
			foreach(var gameObject in GameObject.all.ToArray())
			{
				Send(gameObject, method);
			}
		}
		Input.mouseWentDown = false;
		LoadAsked();
	}

	static void LoadAsked()
	{
		if(Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
	}

	// frames N, hold W|S, release W|S, tap, click OBJECT METHOD, hit OBJECT OTHER, activate OBJECT
	// and show.
	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", words.Skip(1));
		int count;
		KeyCode key;
		if(words.Length == 0)
		{
			return;
		}
		if(words[0] == "frames" && int.TryParse(rest, out count))
		{
			for(; count > 0 && !Application.quitting; count--)
			{
				Frame();
			}
		}
		else if(words[0] == "hold" && Enum.TryParse(rest, out key))
		{
			Input.held.Add(key);
		}
		else if(words[0] == "release" && Enum.TryParse(rest, out key))
		{
			Input.held.Remove(key);
		}
		else if(line.Trim() == "tap")
		{
			Input.mouseWentDown = true;
		}
		else if(line.Trim() == "show")
		{
			Show();
		}
		else if(words[0] == "click" && words.Length > 2)
		{
			var target = Named(string.Join(" ", words.Skip(1).SkipLast(1)));
			if(target)
			{
				target.SendMessage(words.Last());
			}
		}
		else if(words[0] == "hit" && words.Length > 2)
		{
			var trigger = Named(words[1]);
			var other = Named(string.Join(" ", words.Skip(2)));
			if(trigger && other)
			{
				Send(trigger, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
				Send(other, "OnTriggerEnter2D", trigger.GetComponent<Collider2D>());
			}
		}
		else if(words[0] == "activate" && words.Length > 1)
		{
			var target = Named(rest, true);
			if(target)
			{
				target.SetActive(true);
				Wake();
			}
		}
		else
		{
			Console.WriteLine("no command: " + line);
		}
		LoadAsked();
	}

	static GameObject Named(string name, bool inactiveToo = false)
	{
		var found = inactiveToo ? GameObject.all.Find(g => g.name == name) : GameObject.Find(name);
		if(!found)
		{
			Console.WriteLine("no object: " + name);
		}
		return found;
	}

	static void Show()
	{
		foreach(var gameObject in GameObject.all.Where(g => g.activeSelf))
		{
			string line = gameObject.name + " " + gameObject.transform.position;
			var text = gameObject.GetComponent<Text>();
			var toggle = gameObject.GetComponent<Toggle>();
			var audio = gameObject.GetComponent<AudioSource>();
			if(text)
			{
				line += " text \"" + text.text + "\"";
			}
			if(toggle)
			{
				line += " isOn " + toggle.isOn;
			}
			if(audio)
			{
				line += " audio volume " + audio.volume + (audio.enabled ? " enabled" : " disabled");
			}
			Console.WriteLine(line);
		}
		Console.WriteLine("AudioListener.volume " + AudioListener.volume + ", Time.timeScale " + Time.timeScale);
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " " + p.Value)));
	}
}
