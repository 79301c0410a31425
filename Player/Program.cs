// The start: a short host that does the engine's part. It loads level 0 of the build list
// (Levels), runs frames and reads commands from standard input, one a line, until the input ends:
//   wait SECONDS            run the game that long
//   OBJECT MESSAGE [ARG]    a button press: the message to the active object (a hidden one is only reported),
//                           ARG a number or an object's name
//   tap X Y, drag X1 Y1 X2 Y2   a touch at screen pixels (origin bottom left)
//   key NAME                a key held for one frame (Escape is the Android back key)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "PlayerData"), 0);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Run(line);
		return Engine.Exceptions.Count == 0 ? 0 : 1;
	}

	/// <summary>A fresh start of the game at a level of the build list, its prefs under dataPath.</summary>
	public static void Start(string dataPath, int level)
	{
		Engine.Reset(dataPath, Levels.Build);
		Engine.LoadLevel(level);
		Engine.Frame();
	}

	public static void Run(string command)
	{
		string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		Engine.Print("> " + command.Trim());
		float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0).ToArray();
		switch (w[0])
		{
			case "wait":
				Engine.Run(n[0]);
				return;
			case "tap":
				Drag(n[0], n[1], n[0], n[1]);
				return;
			case "drag":
				Drag(n[0], n[1], n[2], n[3]);
				return;
			case "key":
				Engine.HoldKey(Enum.Parse<KeyCode>(w[1]));
				Engine.Frame();
				return;
		}
		GameObject target = GameObject.Find(w[0]);
		if (target == null) { Engine.Print(w[0] + " is not active: " + w[1] + " not sent"); return; }
		string arg = string.Join(" ", w.Skip(2));
		if (w.Length < 3) target.SendMessage(w[1]);
		else if (int.TryParse(arg, out int i)) target.SendMessage(w[1], i);
		else target.SendMessage(w[1], GameObject.Find(arg));
		Engine.Frame();
	}

	/// <summary>Pressed at the first point, moved to the second over ten frames, released there.</summary>
	static void Drag(float x1, float y1, float x2, float y2)
	{
		Engine.Press(x1, y1);
		Engine.Frame();
		for (int step = 1; step <= 10; step++)
		{
			Engine.Move(x1 + (x2 - x1) * step / 10, y1 + (y2 - y1) * step / 10);
			Engine.Frame();
		}
		Engine.Release();
		Engine.Frame();
	}
}
