// Stand-in for the Unity engine's services (namespace UnityEngine): levels, prefs, input, screen,
// camera, log, web helpers, textures and the bridge to the Android-side library. What a person
// would notice and the stand-in cannot show is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static string persistentDataPath { get; set; } = "";

		public static string loadedLevelName { get { return Engine.levelName; } }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void OpenURL(string url) { Engine.Print("Application.OpenURL: " + url); }

		public static void Quit()
		{
			Engine.Print("Application.Quit");
			Engine.QuitRequested = true;
		}

		/// <summary>Writes a blank PNG of the screen's size under persistentDataPath.</summary>
		public static void CaptureScreenshot(string filename)
		{
			string path = Path.Combine(persistentDataPath, filename);
			File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
			Engine.Print("Application.CaptureScreenshot: " + path);
		}
	}

	/// <summary>Kept in a file under persistentDataPath, so a later start sees what an earlier one stored.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Load()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			values = System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, string>();
		}

		static void Set(string key, string value)
		{
			values[key] = value;
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(values));
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			int i;
			return values.TryGetValue("i:" + key, out v) && int.TryParse(v, out i) ? i : defaultValue;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static void SetInt(string key, int value) { Set("i:" + key, value.ToString()); }

		public static string GetString(string key, string defaultValue)
		{
			string v;
			return values.TryGetValue("s:" + key, out v) ? v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }

		public static void SetString(string key, string value) { Set("s:" + key, value); }
	}

	public enum KeyCode { Escape }

	/// <summary>Set by the host: the pointer in pixels from the bottom left, its button, keys and tilt.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.pointer; } }

		public static Vector3 acceleration { get { return Engine.acceleration; } }

		/// <summary>
		/// Only button 0 is ever reported. Unity also reports the other buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.pressedNow; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.releasedNow; }

		public static bool GetKey(KeyCode key) { return Engine.key == key; }

		public static bool GetKeyDown(KeyCode key) { return Engine.keyDown && Engine.key == key; }
	}

	public static class Screen
	{
		/// <summary>
		/// Always 480 by 800 here, where Unity gives the real screen's size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static bool showCursor { get; set; } = true;
	}

	/// <summary>Orthographic, 8 units high, centred on the origin.</summary>
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100f, Depth = -10f;

		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit, (p.y - Screen.height / 2f) / PixelsPerUnit, Depth + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(p.x * PixelsPerUnit + Screen.width / 2f, p.y * PixelsPerUnit + Screen.height / 2f, p.z - Depth);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Print("Handheld.Vibrate"); }
	}

	public class WWW
	{
		/// <summary>Form encoding: spaces become '+'.</summary>
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	public class WWWForm
	{
		public readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public void AddField(string fieldName, string value) { fields[fieldName] = value; }

		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { fields[fieldName] = contents; }
	}

	public class Sprite : Object { }

	public enum TextureFormat { RGB24 }

	/// <summary>A blank picture: nothing is rendered, so what is read is black, and its PNG is real.</summary>
	public class Texture2D : Object
	{
		readonly int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }

		/// <summary>
		/// Empty: nothing is copied, unlike Unity, which reads the pixels off the screen.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, width);
			BigEndian(header, 4, height);
			header[8] = 8;
			header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			BigEndian(b, 0, data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			Array.Copy(data, 0, b, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian(b, 8 + data.Length, (int)~crc);
			s.Write(b, 0, b.Length);
		}
	}

	/// <summary>The Android-side library is not here: each call is printed with its arguments.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		protected static string Say(string who, string method, object[] args)
		{
			Engine.Print("Android: " + who + "." + method + "(" + string.Join(", ", args) + ")");
			return who;
		}

		public void Call(string methodName, params object[] args) { Say(className, methodName, args); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			// This always makes an AndroidJavaObject, so any other T throws an invalid cast, where
			// Unity returns the Java method's result.
			return (T)(object)new AndroidJavaObject(Say(className, methodName, args));
		}

		public T GetStatic<T>(string fieldName)
		{
			// As with CallStatic, only a T of AndroidJavaObject works.
			return (T)(object)new AndroidJavaObject(Say(className, fieldName, new object[0]));
		}
	}
}
