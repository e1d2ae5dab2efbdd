/*
 * Shows a full-screen splash texture, then through a zero-delay Invoke starts the large handheld
 * activity indicator and loads build scene 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class splash : MonoBehaviour {
	public Texture splashTexture;
	public Texture loadingTexture;
	public GUISkin guiSkin;
	public virtual void Start() {

	}

	public virtual void OnGUI() {
		GUI.skin = guiSkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashTexture);
		Invoke("LoadMenueScene", 0);
	}

	public virtual void LoadMenueScene() {
		StartCoroutine(Load());
		// StartCoroutine runs Load up to its first yield before returning, so the indicator is
		// already started when this load begins.
		Application.LoadLevel(1);
	}

	public virtual IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
}
