/*
 * Waits three seconds after start, then begins loading the menunew scene asynchronously.
 */
using UnityEngine;

public class loading : MonoBehaviour
{
	// Use this for initialization



	void Start()
	{
		Invoke("Gameplayy", 3);
	}

	void Gameplayy()
	{

		Application.LoadLevelAsync("menunew");

	}

	void Update()
	{
	}

}
