// The start: loads a scene (default the first) and reads commands from standard input, one a
// line, until quit, Application.Quit or the end of input. PlayerPrefs are saved at the end.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
	/// <summary>
	/// Start returns false only for an unknown scene name, and then nothing is saved. Otherwise the
	/// loop ends at the end of input, on quit, or once a script has called Application.Quit, and
	/// the prefs are written after it.
	/// </summary>
	public static void Main(string[] args)
	{
		if (!Start(args.Length > 0 ? args[0] : null))
		{
			return;
		}
		string line;
		while ((line = Console.ReadLine()) != null && Command(line))
		{
		}
		PlayerPrefs.Save();
	}

	public static bool Start(string scene)
	{
		// Register refills the scene list from scratch, and Reset clears objects, time, sound and
		// prefs, so Start can run again in one process. A name that is not registered gives -1
		// from IndexOf, and no argument picks index 0, splash.
		Scenes.Register();
		Engine.Reset();
		int index = scene == null ? 0 : SceneManager.IndexOf(scene);
		if (index < 0)
		{
			Console.WriteLine("no scene " + scene + "; the scenes: " + string.Join(", ", SceneManager.scenes.Select(s => s.name)));
			return false;
		}
		Engine.Load(index);
		return true;
	}

	// key, press and click each run the frame they land in; touch and hit call the scripts at once.
	public static bool Command(string line)
	{
		// Empty entries are dropped, so a blank line yields no words and reaches case null.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "frames":
					// The loop stops early once a script quits, and a count of zero or less runs
					// no frame.
					for (int i = int.Parse(words[1]); i > 0 && !Engine.Quitting; i--)
					{
						Engine.Frame();
					}
					break;
				case "key":
					// Press only queues the key, and the Frame below makes it down.
					Input.Press(Enum.Parse<KeyCode>(words[1]));
					Engine.Frame();
					break;
				case "press":
					Press(words[1]);
					Engine.Frame();
					break;
				case "click":
					GUI.Tap(new Vector2(float.Parse(words[1]), float.Parse(words[2])));
					Engine.Frame();
					break;
				case "touch":
					Send(words[1], "OnTriggerEnter", Find(words[2]).GetComponent<Collider>());
					break;
				case "hit":
					Send(words[1], "OnCollisionEnter", new Collision(Find(words[2])));
					break;
				case "show":
					Show();
					break;
				case "quit":
					return false;
				default:
					Console.WriteLine("commands: frames N, key NAME, press NAME, click X Y, touch NAME OTHER, hit NAME OTHER, show, quit");
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("cannot do \"" + line + "\": " + e.Message);
		}
		return !Engine.Quitting;
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
	}

	static void Send(string name, string message, object argument)
	{
		// ToArray takes a snapshot, so a script that adds or removes components while handling the
		// message does not disturb the loop.
		foreach (MonoBehaviour script in Find(name).components.OfType<MonoBehaviour>().ToArray())
		{
			Engine.Send(script, message, argument);
		}
	}

	static void Press(string name)
	{
		Button button = Find(name).GetComponent<Button>();
		if (button == null || !button.interactable)
		{
			Console.WriteLine(name + " is not an interactable button: ignored");
			return;
		}
		// Listeners run at once, outside any frame. Each one's exception is caught, so the rest
		// still run.
		foreach (Action call in button.onClick.calls)
		{
			try
			{
				call();
			}
			catch (Exception e)
			{
				Console.WriteLine("exception in " + name + ": " + e.Message);
			}
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + SceneManager.scenes[SceneManager.current].name);
		foreach (GameObject go in GameObject.all.Where(go => go.activeInHierarchy))
		{
			Text text = go.GetComponent<Text>();
			Button button = go.GetComponent<Button>();
			Console.WriteLine("  " + go.name + (text == null ? "" : " \"" + text.text + "\"") + (button == null ? "" : button.interactable ? " [button]" : " [locked button]"));
		}
		Console.WriteLine("volume " + AudioListener.volume);
		// This lists only what the last frame's OnGUI drew, since each pass clears the list.
		foreach (string drawn in GUI.drawn)
		{
			Console.WriteLine("  drew " + drawn);
		}
	}
}
