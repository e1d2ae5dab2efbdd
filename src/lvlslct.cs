/*
 * Drives the level-select screen. It enables the buttons up to the saved progress, and when a
 * level is picked it stores the choice, shows a loading object and starts GamePlay after a frame
 * delay. It also goes straight into GamePlay when the restart flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class lvlslct : MonoBehaviour
{

	public List<GameObject> LevelsToUnlock;
	int unlockedLevels;
	public GameObject loading;
	void Start()
	{

		unlockedLevels = PlayerPrefs.GetInt("levels", 0);

		// Enables buttons 0 through "levels" inclusive, as far as the list goes; with nothing saved
		// only the first is enabled.
		for (int i = 0; i <= unlockedLevels && i < LevelsToUnlock.Count; i++)
		{
			LevelsToUnlock[i].GetComponent<Button>().interactable = true;
}






		if (PlayerPrefs.GetInt("restartlvl") == 10)
		{
			PlayerPrefs.SetInt("restartlvl", 1);

			Application.LoadLevelAsync("GamePlay");

		}

		Time.timeScale = 1;

	}

	// Update is called once per frame
	void Update()
	{



		// Reapplies the unlock every frame so the buttons follow any change to "levels" made while
		// this screen is open.
		unlockedLevels = PlayerPrefs.GetInt("levels", 0);

		for (int i = 0; i <= unlockedLevels && i < LevelsToUnlock.Count; i++)
		{
			LevelsToUnlock[i].GetComponent<Button>().interactable = true;
		}




	}

	public void backbtn()
	{

		Application.LoadLevel(1);

	}
	public void selection(int level)
	{

		loading.SetActive(true);
		PlayerPrefs.SetInt("levelselect", level);
		StartCoroutine("gameplayy");
		Time.timeScale = 1;
		AdsManager.Instance.ShowInterstitial();

	}


	IEnumerator gameplayy()
	{

		// Each zero-second wait resumes on a later frame, so the load is delayed by about 121
		// frames.
		for (int i = 0; i <= 120; i++)
		{
			yield return new WaitForSeconds(0f);
		}

		Application.LoadLevelAsync("GamePlay");
	}




}
