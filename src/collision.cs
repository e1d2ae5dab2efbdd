/*
 * Plays the woodHit clip once whenever a colliding object is named exactly Car.
 */
using System;
using UnityEngine;
[Serializable]
public class collision : MonoBehaviour {
	public AudioClip woodHit;
	public virtual void Start() {

	}

	public virtual void Update() {

	}

	public virtual void OnCollisionEnter(Collision other) {
		if(other.gameObject.name == "Car") audio.PlayOneShot(woodHit);
	}
}
