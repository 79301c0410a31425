// Joins the iOS side's stand-in (iOSNative.c, built beside the game as libiOSNative.so) to the
// DllImport("__Internal") calls of TestingSDK and StoreKitBinding, and its calls to the engine's log.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;

static class iOSNative
{
	delegate void Log(string line);

	static readonly Log log = line => Engine.Print(line);
	static bool joined;

	[DllImport("__Internal")]
	static extern void stand_in_log(Log log);

	internal static void Connect()
	{
		if (joined) return;
		joined = true;
		string library = Path.Combine(Path.GetDirectoryName(typeof(iOSNative).Assembly.Location), "libiOSNative.so");
		NativeLibrary.SetDllImportResolver(typeof(iOSNative).Assembly, (name, assembly, paths) =>
			name == "__Internal" ? NativeLibrary.Load(library) : IntPtr.Zero);
		stand_in_log(log);
	}
}
