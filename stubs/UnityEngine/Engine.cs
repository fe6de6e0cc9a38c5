/*
 * Stand-in for the Unity engine's player loop (Unity is not on this machine). The host (example/)
 * builds objects, hands in touches and keys, and runs frames: each frame calls Start once on every
 * script before its first Update, then Update, then resumes the coroutines that are due. Also the
 * engine's Time, Input, Debug, Application and PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float STEP = 0.02f;
		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<WWW> s_loads = new List<WWW>();
		private static readonly List<Routine> s_routines = new List<Routine>();
		private static bool s_touch;
		private static KeyCode? s_key;

		private class Routine
		{
			public IEnumerator m_steps;
			public WWW m_load;
			public float m_until;
		}

		/// <summary>Destroys every object and starts time and input anew.</summary>
		public static void Reset()
		{
			foreach (GameObject g in s_objects)
			{
				g.m_destroyed = true;
				g.ml_components.ForEach(c => c.m_destroyed = true);
			}
			s_objects.Clear();
			s_loads.Clear();
			s_routines.Clear();
			s_touch = false;
			s_key = null;
			Time.time = 0;
			Application.s_quit = false;
			Application.s_url = null;
		}

		/// <summary>The next frame reports a touch at this screen point.</summary>
		public static void Touch(Vector3 point)
		{
			Input.mousePosition = point;
			s_touch = true;
		}

		public static void Press(KeyCode key) { s_key = key; }

		/// <summary>Runs that many seconds of frames, or fewer when the game quits.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / STEP) && !Application.s_quit; i++)
				Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = STEP;
			Time.time += STEP;
			foreach (WWW load in s_loads.ToArray())
				load.Step();
			Input.s_touched = s_touch;
			Input.s_key = s_key;
			s_touch = false;
			s_key = null;

			MonoBehaviour[] scripts = Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(s => s.enabled).ToArray();
			foreach (MonoBehaviour script in scripts.Where(s => !s.m_started))
			{
				script.m_started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeInHierarchy))
				Call(script, "Update");
			foreach (Routine routine in s_routines.ToArray())
			{
				if (routine.m_load != null ? routine.m_load.isDone : Time.time > routine.m_until)
				{
					s_routines.Remove(routine);
					Resume(routine.m_steps);
				}
			}
			Input.s_touched = false;
			Input.s_key = null;
		}

		/// <summary>Runs a coroutine to its next yield and keeps it until what it waits for is due.</summary>
		internal static void Resume(IEnumerator steps)
		{
			try
			{
				if (!steps.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return;
			}
			WaitForSeconds wait = steps.Current as WaitForSeconds;
			s_routines.Add(new Routine { m_steps = steps, m_load = steps.Current as WWW,
				m_until = Time.time + (wait == null ? 0 : wait.m_seconds) });
		}

		/// <summary>Calls a method by name, private too, with the value where it takes one; null when there is none.</summary>
		internal static object Invoke(object target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				throw new MissingMethodException(target.GetType().Name, methodName);
			return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		/// <summary>Like Invoke, but false when there is no such method; an exception is printed and the game goes on.</summary>
		internal static bool Call(object target, string methodName, object value = null)
		{
			try
			{
				Invoke(target, methodName, value);
			}
			catch (MissingMethodException)
			{
				return false;
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
			return true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_started;

		public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }

		public void StartCoroutine(string methodName, object value = null)
		{
			StartCoroutine((IEnumerator)Engine.Invoke(this, methodName, value));
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float m_seconds;

		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }

	/// <summary>A touch or key the host handed in is reported during the next frame only.</summary>
	public static class Input
	{
		internal static bool s_touched;
		internal static KeyCode? s_key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && s_touched; }

		public static bool GetKeyDown(KeyCode key) { return s_key == key; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
	}

	public enum RuntimePlatform { Android }

	/// <summary>The game runs on a phone. Quit and OpenURL are printed and kept for the host.</summary>
	public static class Application
	{
		public static bool s_quit;
		public static string s_url;

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void Quit()
		{
			s_quit = true;
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			s_url = url;
			Debug.Log("Application.OpenURL " + url);
		}
	}

	/// <summary>Ints kept in a file, one "key=value" a line, so they last to the next start.</summary>
	public static class PlayerPrefs
	{
		public static string s_path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		private static Dictionary<string, int> Read()
		{
			if (!File.Exists(s_path))
				return new Dictionary<string, int>();
			return File.ReadAllLines(s_path).Select(l => l.Split('=')).ToDictionary(f => f[0], f => int.Parse(f[1]));
		}

		public static bool HasKey(string key) { return Read().ContainsKey(key); }

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(s_path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
