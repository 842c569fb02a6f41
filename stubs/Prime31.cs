// Stand-in for the Prime31 Android plug-ins (AdMob ads, Facebook, Play Games services): no service is
// reached. Each call is printed with its arguments; login and authenticate succeed at once, so the
// next call finds a session.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum AdMobAndroidAd
{
	smartBanner
}

public enum AdMobAdPlacement
{
	BottomCenter
}

public static class AdMobAndroid
{
	public static void init(string publisherId) => Debug.Log("AdMobAndroid.init(" + publisherId + ")");
	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) => Debug.Log("AdMobAndroid.createBanner(" + type + ", " + placement + ")");
	public static void destroyBanner() => Debug.Log("AdMobAndroid.destroyBanner()");
}

public static class FacebookAndroid
{
	static bool session;

	public static void init(bool printDebug) => Debug.Log("FacebookAndroid.init(" + printDebug + ")");

	public static bool isSessionValid()
	{
		Debug.Log("FacebookAndroid.isSessionValid() " + session);
		return session;
	}

	public static void login()
	{
		Debug.Log("FacebookAndroid.login()");
		session = true;
	}

	public static void showFacebookShareDialog(Dictionary<string, object> parameters) => Debug.Log("FacebookAndroid.showFacebookShareDialog(" + string.Join(", ", parameters.Select(p => p.Key + ": " + p.Value)) + ")");
}

public static class PlayGameServices
{
	static bool signedIn;

	public static bool isSignedIn()
	{
		Debug.Log("PlayGameServices.isSignedIn() " + signedIn);
		return signedIn;
	}

	public static void authenticate()
	{
		Debug.Log("PlayGameServices.authenticate()");
		signedIn = true;
	}

	public static void submitScore(string leaderboardId, long score) => Debug.Log("PlayGameServices.submitScore(" + leaderboardId + ", " + score + ")");
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) => Debug.Log(obj);
	}
}
