using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start of the game for each test, through the Player's build list and commands.</summary>
public abstract class Play : IDisposable
{
	protected readonly string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());

	protected void Start(int level) { Program.Start(data, level); }

	protected static void Do(params string[] commands) { foreach (string c in commands) Program.Run(c); }

	protected static void Wait(float seconds) { Engine.Run(seconds); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>Where the object stands on the screen, in whole pixels, as a command takes it.</summary>
	protected static string Px(Transform t)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(t.position);
		return Math.Round(p.x) + " " + Math.Round(p.y);
	}

	protected static bool Printed(string text) { return Engine.Output.Any(line => line.Contains(text)); }

	protected static int Count(string text) { return Engine.Output.Count(line => line.Contains(text)); }

	protected static string Level { get { return Application.loadedLevelName; } }

	/// <summary>A test fails on any exception that a script threw.</summary>
	public void Dispose()
	{
		Directory.Delete(data, true);
		Assert.Empty(Engine.Exceptions);
	}
}
