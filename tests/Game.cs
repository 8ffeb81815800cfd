using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is global state: one test at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's arguments, as a user runs it, and reads what comes back.</summary>
public abstract class Game
{
	readonly StringWriter printed = new StringWriter();

	protected Game()
	{
		UnityHost.Reset();
		Console.SetOut(printed);
	}

	protected string Output { get { return printed.ToString(); } }

	protected static void Play(params string[] args)
	{
		Program.Run(args);
	}

	/// <summary>Whether the object of that name is set active, found even while its parent is hidden.</summary>
	protected static bool Active(string name)
	{
		return Get(name).activeSelf;
	}

	protected static GameObject Get(string name)
	{
		return UnityHost.scene.First(g => g.name == name);
	}

	/// <summary>The name of the texture that a GUI button shows.</summary>
	protected static string Face(string button)
	{
		return Get(button).GetComponent<GUITexture>().texture.name;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 0.01);
		Assert.Equal(expected.y, actual.y, 0.01);
		Assert.Equal(expected.z, actual.z, 0.01);
	}
}
