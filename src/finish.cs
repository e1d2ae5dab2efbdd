/*
 * Tracks race progress in static fields other scripts can read: checkpoint triggers set flags,
 * rings raise collectPoint, and a timer starts four seconds after load. Start resets these
 * statics, which survive scene loads. Passing the finish after both middle checkpoints decides
 * completion or failure a second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class finish : MonoBehaviour {
	[NonSerialized]
	public static bool levelFailed = false;
	[NonSerialized]
	public static bool levelComplete = false;
	[NonSerialized]
	public static bool middleLine = false;
	[NonSerialized]
	public static bool middleLine2 = false;
	[NonSerialized]
	public static bool finishLine = false;
	private bool startTimer;
	[NonSerialized]
	public static int collectPoint = 0;
	[NonSerialized]
	public static float dist;
	[NonSerialized]
	public static float fraction;
	[NonSerialized]
	public static float seconds;
	private float timerTime;
	private float initialTime;
	private int[] lapTimes;
	public AudioSource myAudioSource;
	public virtual void Start() {
		finishLine = false;
		middleLine = false;
		middleLine2 = false;
		levelFailed = false;
		levelComplete = false;
		collectPoint = 0;
		lapTimes = new int[]{60};
		startTimer = false;}

	public virtual void Update() {
		if(!startTimer && !(Time.timeSinceLevelLoad <= 4)) {
			startTimer = true;
			initialTime = Time.timeSinceLevelLoad;
		}
		if(startTimer) {
			// Counts down from 60 toward zero, then back up once Abs flips the sign; 10 s after
			// start gives 50, and 50.25 gives fraction 25.
			timerTime = Mathf.Abs((Time.timeSinceLevelLoad - initialTime - 60));
			fraction = timerTime * 100 % 100;
			seconds = timerTime % 60f;
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider collider) {
		string objectName = collider.gameObject.name;
		if (objectName == "finishLine") {
			finishLine = true;
			// finishLine was just set, so only the two middle checkpoints decide whether a result
			// is chosen.
			if(middleLine && middleLine2 && finishLine) {
				yield return new WaitForSeconds(1);
				if(collectPoint >= 1) levelComplete = true; else levelFailed = true;
			}
		}
		else if (objectName == "middleLine") {
			middleLine = true;
		}
		else if (objectName == "middleLine2") {
			middleLine2 = true;
		}
		else if (objectName == "ring") {
			collectPoint++;
		}
	}
}
