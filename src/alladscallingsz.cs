/*
 * Shows ads after short frame delays and draws a full-screen loading texture while a menu ad is
 * pending. Each public entry point starts a coroutine by name, and each coroutine waits a fixed
 * number of frames and then makes one AdsManager call. The loadingbool flag is shared between
 * Menuadcall, loadinghide and OnGUI.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class alladscallingsz : MonoBehaviour
{

	public Texture loadingtex;

	public bool loadingbool;

	void Start()
	{

		loadingbool = false;

	}

	// Update is called once per frame
	void Update()
	{








	}

	public void Menuadcall()
	{


		// The overlay is cleared by loadinghide after about 101 frames, while the interstitial is
		// requested after about 5, so the overlay stays up well past the ad call.
		loadingbool = true;


		StartCoroutine("loadinghide");
		StartCoroutine("Menuadmobadds");
	}
	public void winadscall()
	{

		StartCoroutine("winads");

	}
	public void bannerads()
	{

		StartCoroutine("banneradds");

	}
	public void failadcall()
	{
		StartCoroutine("failads");

	}

	public void hidebannerads()
	{
		AdsManager.Instance.HideBannner();



	}


	/// <summary>
	/// OnGUI can run more than once per frame, and it stretches the texture over the whole screen
	/// for as long as loadingbool is set.
	/// </summary>
	void OnGUI()
	{
		if (loadingbool == true)
		{

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingtex);
		}
	}




	IEnumerator loadinghide()
	{

		// A zero-second WaitForSeconds resumes on a later frame, so this loop waits about 101
		// frames (i runs from 0 to 100 inclusive) rather than a fixed time.
		for (int i = 0; i <= 100; i++)
		{
			yield return new WaitForSeconds(0f);
		}

		loadingbool = false;


	}


	IEnumerator Menuadmobadds()
	{
		for (int i = 0; i <= 4; i++)
		{
			yield return new WaitForSeconds(0f);
		}


		AdsManager.Instance.ShowInterstitial();


	}



	IEnumerator admobadds()
	{
		for (int i = 0; i <= 10; i++)
		{
			yield return new WaitForSeconds(0f);
		}
		print("admobbbbbbbb adssssss");
		AdsManager.Instance.ShowInterstitial();
	}



	IEnumerator failads()
	{
		for (int i = 0; i <= 13; i++)
		{
			yield return new WaitForSeconds(0f);
		}
		AdsManager.Instance.Showfailadsz();

	}

	IEnumerator banneradds()
	{
		for (int i = 0; i <= 10; i++)
		{
			yield return new WaitForSeconds(0f);
		}
		AdsManager.Instance.ShowSmarBannnerAtBottom();

	}
	IEnumerator winads()
	{
		for (int i = 0; i <= 14; i++)
		{
			yield return new WaitForSeconds(0f);
		}
		AdsManager.Instance.ShowHeyzappUnityAndAdmob();

	}



}
