// Plain stand-ins for the ad SDK (GSSdk) and Flurry analytics (FlurryAgent): each call is printed.
using UnityEngine;

public class GSSdk
{
	public static readonly GSSdk Instance = new GSSdk();

	public void ShowBanner() { Engine.Print("GSSdk: ShowBanner"); }

	public void HideBanner() { Engine.Print("GSSdk: HideBanner"); }

	public void ShowSequence(int sequence) { Engine.Print("GSSdk: ShowSequence " + sequence); }

	public void LogScreen(string screen) { Engine.Print("GSSdk: LogScreen " + screen); }

	public void MoreFunURL() { Engine.Print("GSSdk: MoreFunURL"); }
}

public class FlurryAgent
{
	public static readonly FlurryAgent Instance = new FlurryAgent();

	public void logEvent(string eventName) { Engine.Print("Flurry: logEvent " + eventName); }
}
