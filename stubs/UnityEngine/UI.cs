// Stand-in for the Unity engine's UI and scene list: a Button that the example presses, a Text,
// and the scenes that the example builds in code.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			internal List<Action> calls = new List<Action>();

			public void AddListener(Action call)
			{
				calls.Add(call);
			}
		}
	}

	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static int current;

		public static int IndexOf(string name)
		{
			return scenes.FindIndex(scene => scene.name == name);
		}
	}
}
