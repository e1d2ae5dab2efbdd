/*
 * Shows exactly one of three track objects based on the saved "levelselect" value, rotating
 * through them every three levels, and hides the banner ad on start.
 */
using UnityEngine;

public class activetracks : MonoBehaviour
{
	public GameObject track1;
	public GameObject track2;
	public GameObject track3;

	// Use this for initialization
	void Start()
	{

		// Levels 1 to 15 map by position in a cycle of three; for example, level 8 matches the
		// second branch and shows track2. Any value outside 1 to 15, including the unset default
		// of zero, matches no branch and leaves the tracks as the scene set them.
		if (PlayerPrefs.GetInt("levelselect") == 1 || PlayerPrefs.GetInt("levelselect") == 4 || PlayerPrefs.GetInt("levelselect") == 7 || PlayerPrefs.GetInt("levelselect") == 10 || PlayerPrefs.GetInt("levelselect") == 13)
		{

			track1.SetActive(true);
			track2.SetActive(false);
			track3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("levelselect") == 2 || PlayerPrefs.GetInt("levelselect") == 5 || PlayerPrefs.GetInt("levelselect") == 8 || PlayerPrefs.GetInt("levelselect") == 11 || PlayerPrefs.GetInt("levelselect") == 14)
		{

			track1.SetActive(false);
			track2.SetActive(true);
			track3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("levelselect") == 3 || PlayerPrefs.GetInt("levelselect") == 6 || PlayerPrefs.GetInt("levelselect") == 9 || PlayerPrefs.GetInt("levelselect") == 12 || PlayerPrefs.GetInt("levelselect") == 15)
		{

			track1.SetActive(false);
			track2.SetActive(false);
			track3.SetActive(true);
		}
		AdsManager.Instance.HideBannner();
	}

	// Update is called once per frame
	void Update()
	{

	}
}
