// Plain stand-in for the Facebook SDK (sign-in and posting): Init calls back, Login logs in and
// calls back, API keeps what was posted and answers without error, Logout logs out. Each call is
// printed; nothing leaves the machine.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { GET, POST }

	public class FBResult
	{
		public string Error { get; internal set; }
		public string Text { get; internal set; }
	}

	public static class FB
	{
		public static readonly List<KeyValuePair<string, WWWForm>> Posted = new List<KeyValuePair<string, WWWForm>>();

		public static bool IsLoggedIn { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
		{
			Engine.Print("FB: Init");
			onInitComplete();
		}

		public static void Login(string scope, FacebookDelegate callback)
		{
			Engine.Print("FB: Login " + scope);
			IsLoggedIn = true;
			callback(new FBResult { Text = "logged in" });
		}

		public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
		{
			Engine.Print("FB: API " + method + " " + query);
			Posted.Add(new KeyValuePair<string, WWWForm>(query, formData));
			callback(new FBResult { Text = "{\"id\":\"" + Posted.Count + "\"}" });
		}

		public static void Logout()
		{
			Engine.Print("FB: Logout");
			IsLoggedIn = false;
		}
	}
}
