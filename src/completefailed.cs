/*
 * Drives the level-complete, level-failed and pause panels and the scene changes that follow them.
 * The onetime flag lets only the first call to either completedpnl or failedpnl show its panel in
 * each scene load. Pausing sets timeScale to zero, and next, restart, resume and menu each set it
 * back to one. Ad requests go out as broadcasts to the object named alladsCallings.
 */
using UnityEngine;

public class completefailed : MonoBehaviour
{
	public GameObject completedp, failedp,pausedp;
	public bool onetime;
	void Start()
	{
		onetime = false;
	}
	void Update()
	{
	}

	public void completedpnl()
	{

		if (onetime == false)
		{

			completedp.SetActive(true);


			// Raises the saved unlock count to the finished level and never lowers it; for
			// example, finishing level 3 while "levels" holds 5 leaves it at 5.
			if (PlayerPrefs.GetInt("levelselect") >= PlayerPrefs.GetInt("levels"))
			{
				PlayerPrefs.SetInt("levels", PlayerPrefs.GetInt("levelselect"));
			}



			onetime = true;
		}



	}
	public void failedpnl()
	{
		if (onetime == false)
		{

			failedp.SetActive(true);



			onetime = true;
		}


	}
	public void pausedpnl()
	{
		// Freezes scaled time while the pause panel is shown, and resume restores it.
		Time.timeScale = 0;
		pausedp.SetActive(true);
		// GameObject.Find returns null when no active object has this name, and the broadcast
		// would then throw.
		GameObject.Find("alladsCallings").BroadcastMessage("winadscall", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("alladsCallings").BroadcastMessage("banneradds", SendMessageOptions.DontRequireReceiver);



	}
	public void next()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetInt("x", 100);
		Application.LoadLevel(1);
		completedp.SetActive(false);
		failedp.SetActive(false);

	}
	public void restart()
	{
		Time.timeScale = 1;

		completedp.SetActive(false);
		failedp.SetActive(false);
		// The level-select script treats a restartlvl of 10 as a request to go straight back into
		// GamePlay, and then resets it to 1.
		PlayerPrefs.SetInt("restartlvl", 10);

		// Execution continues after this call, so the timeNote values and the banner hide below
		// are still applied.
		Application.LoadLevel(2);

		// Stores a per-level time value keyed by levelselect; for example, level 3 stores 70 and
		// level 15 stores 55. Any other level leaves the previous timeNote unchanged.
		if (PlayerPrefs.GetInt("levelselect") == 1)
		{
			PlayerPrefs.SetFloat("timeNote", 80f);
		}

		if (PlayerPrefs.GetInt("levelselect") == 2)
		{
			PlayerPrefs.SetFloat("timeNote", 85f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 3)
		{
			PlayerPrefs.SetFloat("timeNote", 70f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 4)
		{
			PlayerPrefs.SetFloat("timeNote", 80f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 5)
		{
			PlayerPrefs.SetFloat("timeNote", 85f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 6)
		{
			PlayerPrefs.SetFloat("timeNote", 70f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 7)
		{
			PlayerPrefs.SetFloat("timeNote", 75f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 8)
		{
			PlayerPrefs.SetFloat("timeNote", 65f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 9)
		{
			PlayerPrefs.SetFloat("timeNote", 60f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 10)
		{
			PlayerPrefs.SetFloat("timeNote", 60f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 11)
		{
			PlayerPrefs.SetFloat("timeNote", 60f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 12)
		{
			PlayerPrefs.SetFloat("timeNote", 60f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 13)
		{
			PlayerPrefs.SetFloat("timeNote", 60f);
		}

		if (PlayerPrefs.GetInt("levelselect") == 14)
		{
			PlayerPrefs.SetFloat("timeNote", 60f);
		}
		if (PlayerPrefs.GetInt("levelselect") == 15)
		{
			PlayerPrefs.SetFloat("timeNote", 55f);
		}

		GameObject.Find("alladsCallings").BroadcastMessage("hidebannerads", SendMessageOptions.DontRequireReceiver);




	}

	public void resume()
	{


		completedp.SetActive(false);
		failedp.SetActive(false);
		pausedp.SetActive(false);
		Time.timeScale = 1;
		GameObject.Find("alladsCallings").BroadcastMessage("hidebannerads", SendMessageOptions.DontRequireReceiver);

	}
	public void menu()
	{
		Time.timeScale = 1;
		completedp.SetActive(false);
		failedp.SetActive(false);
		Application.LoadLevel(1);
	}


}
