/*
 * Stand-ins for the maker's Android plugin classes (no phone here): the notice (toast), the
 * background service and the ad banner and interstitial. Each prints what a phone would show or
 * start.
 */
using com.unity3d.player;
using UnityEngine;

namespace com.ralvoro.notifications
{
	public class Notifications
	{
		public static void show(UnityPlayerActivity activity, string text, int length)
		{
			Debug.Log("Toast (" + (length == 1 ? "long" : "short") + "): " + text);
		}
	}
}

namespace com.ralvoro.service
{
	public class StartService
	{
		private static string s_id;

		public static void registrationServ(UnityPlayerActivity activity, string id)
		{
			s_id = id;
			Debug.Log("Service registered: " + id);
		}

		public static void startServ(UnityPlayerActivity activity) { Debug.Log("Service started: " + s_id); }
	}
}

namespace com.ralvoro.admob
{
	public class Banner
	{
		public static void init(UnityPlayerActivity activity, string id, int position, float offsetX, float offsetY)
		{
			Debug.Log("Banner " + id + " at position " + position + ", offset " + offsetX + ", " + offsetY);
		}

		public static void position(UnityPlayerActivity activity, int position, float offsetX, float offsetY)
		{
			Debug.Log("Banner moved to position " + position + ", offset " + offsetX + ", " + offsetY);
		}

		public static void show(UnityPlayerActivity activity) { Debug.Log("Banner shown"); }

		public static void hide(UnityPlayerActivity activity) { Debug.Log("Banner hidden"); }

		public static void refresh(UnityPlayerActivity activity) { Debug.Log("Banner refreshed"); }
	}

	/// <summary>An interstitial is shown only once one is loaded; showing uses it up.</summary>
	public class Inter
	{
		private static bool s_loaded;

		public static void init(UnityPlayerActivity activity, string id) { Debug.Log("Interstitial " + id); }

		public static void load(UnityPlayerActivity activity)
		{
			s_loaded = true;
			Debug.Log("Interstitial loaded");
		}

		public static void show(UnityPlayerActivity activity)
		{
			Debug.Log(s_loaded ? "Interstitial shown" : "Interstitial not loaded");
			s_loaded = false;
		}

		public static void loadAndShow(UnityPlayerActivity activity)
		{
			load(activity);
			show(activity);
		}

		/// <summary>Shows the ad, then quits the app.</summary>
		public static void interQuit(UnityPlayerActivity activity)
		{
			loadAndShow(activity);
			Application.Quit();
		}
	}
}
