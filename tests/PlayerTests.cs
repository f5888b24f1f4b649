using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's own player from a fresh start in the menu, with nothing saved, and reads
// what it prints.
public abstract class PlayerTests
{
	protected readonly StringWriter output = new StringWriter();

	protected PlayerTests()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Player.Start();
	}

	// Types the commands and returns what they printed.
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach(var command in commands)
		{
			Player.Command(command);
		}
		return output.ToString().Substring(start);
	}

	protected static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	// How many active objects of that name the player shows.
	protected int Count(string name)
	{
		return Run("show").Split('\n').Count(line => line.StartsWith(name + " ("));
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
	}
}
