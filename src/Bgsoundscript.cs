using UnityEngine;

/// <summary>
/// Keeps the background music playing across scene loads; its object carries the AudioSource.
/// The first copy stays and every later copy destroys itself.
/// </summary>
public class Bgsoundscript : MonoBehaviour
{
	public static Bgsoundscript Instance;

	void Awake()
	{
		if (Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
