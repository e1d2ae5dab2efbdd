/*
 * Applies the saved sound choice at start. The value "chalo" enables and plays the background
 * music at full listener volume, "band" mutes the listener and pauses the music, and any other
 * value changes nothing.
 */
using System.Text;
using UnityEngine;

public class soundz : MonoBehaviour
{
	void Start()
	{

		if (PlayerPrefs.GetString("soundzz") == "chalo")
		{

			AudioListener.volume = 1;

			Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().enabled = true;
			Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().Play();

		}




		if (PlayerPrefs.GetString("soundzz") == "band")
		{

			AudioListener.volume = 0f;
			Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().enabled = true;
			Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().Pause();
		}





	}

	// Update is called once per frame
	void Update()
	{



	}
}
