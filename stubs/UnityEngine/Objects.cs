// Stand-in for the Unity engine's objects and components: only the members that the game's
// scripts and the example call. A plain stand-in that lets the scripts run; not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// Objects go away at once in this stub, children first, whereas Unity delays the actual
		/// destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					Destroy(child.gameObject);
				}
				go.transform.parent = null;
				GameObject.all.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Passing a component throws an invalid cast here, while Unity keeps the component's
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept;
		public string tag;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public Camera camera { get { return GetComponent<Camera>(); } }
		public bool active { get { return activeSelf; } set { SetActive(value); } }

		internal bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				Engine.Wake();
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Only an exact name matches here, whereas Unity also reads a name with slashes as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
			{
				Engine.Send(script, methodName);
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.BroadcastMessage(methodName, options);
			}
		}
	}

	public enum SendMessageOptions
	{
		DontRequireReceiver
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool running
		{
			get { return !destroyed && enabled && gameObject.activeInHierarchy; }
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Send(this, methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Run(this, InvokeLater(methodName, time));
		}

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;

		internal Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public void Play()
		{
			Debug.Log(gameObject.name + ": music plays");
		}

		public void Pause()
		{
			Debug.Log(gameObject.name + ": music pauses");
		}

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log(gameObject.name + ": plays " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}
}
