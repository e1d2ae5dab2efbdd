// Stand-in for the Unity engine's player loop: frames of 1/60 s, scripts' messages found by name,
// coroutines, Invoke, scene loads and input. A plain stand-in that lets the scripts run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		static List<Routine> routines = new List<Routine>();
		static double clock;
		static int frameCount, pendingScene = -1;
		static bool building;

		public static bool Quitting { get; internal set; }

		// A message is any method of that name, public or not; one that returns IEnumerator runs
		// as a coroutine. A script's exception is printed and the frame goes on.
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length)
			{
				return;
			}
			try
			{
				if (method.Invoke(target, args) is IEnumerator routine)
				{
					Run(target, routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("exception in " + target.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		// WaitForSeconds counts scaled time and, like any other yield, resumes no earlier than the
		// next frame.
		static void Step(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log("exception in " + routine.owner.GetType().Name + " coroutine: " + e.Message);
				more = false;
			}
			routines.Remove(routine);
			if (more)
			{
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				routine.until = clock + (wait == null ? 0 : wait.seconds);
				routine.frame = frameCount + 1;
				routines.Add(routine);
			}
		}

		// Awake runs when a script's object is first active in the scene.
		internal static void Wake()
		{
			if (building)
			{
				return;
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.awoken && !script.destroyed && script.gameObject.activeInHierarchy)
				{
					script.awoken = true;
					Send(script, "Awake");
				}
			}
		}

		static MonoBehaviour[] Scripts()
		{
			return GameObject.all.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		// A load asked for between frames (by a press) swaps the scene before the next frame.
		public static void Frame()
		{
			if (pendingScene >= 0)
			{
				Load(pendingScene);
			}
			frameCount++;
			Time.deltaTime = Time.timeScale / 60f;
			clock += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Input.NextFrame();
			Wake();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && script.running)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			SendToStarted("Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(routine);
				}
				else if (frameCount >= routine.frame && clock >= routine.until)
				{
					Step(routine);
				}
			}
			GUI.BeginPass();
			SendToStarted("OnGUI");
			if (pendingScene >= 0)
			{
				Load(pendingScene);
			}
		}

		static void SendToStarted(string message)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.running)
				{
					Send(script, message);
				}
			}
		}

		internal static void LoadAtEndOfFrame(int index)
		{
			pendingScene = index;
		}

		// Every object that DontDestroyOnLoad did not keep is destroyed, then the scene is built.
		public static void Load(int index)
		{
			pendingScene = -1;
			foreach (GameObject go in GameObject.all.ToArray())
			{
				if (!go.kept && go.transform.parent is null)
				{
					Object.Destroy(go);
				}
			}
			Time.timeSinceLevelLoad = 0;
			SceneManager.current = index;
			building = true;
			SceneManager.scenes[index].build();
			building = false;
			Wake();
		}

		// A new run: no objects, time and sound back to their start, PlayerPrefs read anew.
		public static void Reset()
		{
			foreach (GameObject go in GameObject.all.ToArray())
			{
				Object.Destroy(go);
			}
			routines.Clear();
			clock = 0;
			frameCount = 0;
			pendingScene = -1;
			Quitting = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			PlayerPrefs.Load();
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.LoadAtEndOfFrame(index);
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(SceneManager.IndexOf(name));
		}

		public static void LoadLevelAsync(int index)
		{
			LoadLevel(index);
		}

		public static void LoadLevelAsync(string name)
		{
			LoadLevel(name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("open " + url);
		}

		public static void Quit()
		{
			Debug.Log("quit");
			PlayerPrefs.Save();
			Engine.Quitting = true;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		static List<KeyCode> next = new List<KeyCode>(), down = new List<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		// The key goes down in the next frame.
		internal static void Press(KeyCode key)
		{
			next.Add(key);
		}

		internal static void NextFrame()
		{
			down = next;
			next = new List<KeyCode>();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	// The phone's activity indicator: nothing to show here.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}
}
