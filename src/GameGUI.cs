/*
 * Runs the race screen's HUD and flow on Unity's immediate-mode GUI. Start picks the track,
 * minimap and per-level time limit from PlayerPrefs. OnGUI shows a 3-2-1-go countdown for the
 * first four seconds after load, then sets the static startTimer flag. Update reads the remaining
 * time from PlayerPrefs each frame, plays a warning sound once near the end and fails the level
 * when time runs out. OnGUI then draws the speed readout, camera switch and minimap, or hands off
 * to the pause, complete or failed panels; the complete and failed paths show ads once each.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GameGUI : MonoBehaviour
{
public Texture pauseBgTexture;
public Texture cameraTexture;
public Texture pauseButtonTexture;
public Texture pauseText;
public Texture gameOverText;
public Texture restartButtonTexture;
public Texture resumeButtonTexture;
public Texture menuButtonTexture;
public Texture nextButtonTexture;
public Texture failedNextButtonTexture;
public Texture retryButtonTexture;
public Texture levelCompleteTexture;
public Texture loseText;
public Texture oneTexture;
public Texture twoTexture;
public Texture threeTexture;
public Texture goTexture;
public Texture timerTexture;
public Texture[] mapTexture;
public Texture bluepointerTexture;
public Texture greenpointerTexture;
public Texture blackpointerTexture;
public Texture mypointerTexture;
public GUIStyle pauseButtonStyle;
public GUIStyle restartButtonStyle;
public GUIStyle menuButtonStyle;
public GUIStyle resumeButtonStyle;
public GUIStyle speedStyle;
public GUIStyle timerStyle;
public GUIStyle kmStyle;
[System.NonSerialized]
public static bool pauseStatus;
/// <summary>
/// Stays false until OnGUI's countdown passes four seconds; Update only fails the level once this
/// is true.
/// </summary>
private bool countingStatus;
[System.NonSerialized]
public static bool startTimer;
public GameObject timergo;
private GameObject fstPosition;
private GameObject secondPosition;
private GameObject thirdPosition;
/// <summary>
/// Per-image growth counters for the countdown. Each draw advances one by four, so the image widens
/// every frame it is shown.
/// </summary>
private int oneI;
private int secondI;
private int thirdI;
private int goI;
private int currentCamera;
private float fraction;
private float seconds;
private int[] lapTimes;
private float initialTime;
private float timerTime;
private float pointerX;
private float pointerY;
public float[] distance;
private float dist;
private float dist1;
private float dist2;
public int lap = 1;
private Texture mapIndex;
public GameObject[] cameraArray;
public GameObject[] tracksArray;
public GameObject[] gos;
public GameObject other;
public AudioClip takeCheckPoint;
public AudioClip countdownAudio;
public AudioClip countingAudio;
public AudioSource myAudioSource;
private bool playCountDownStatus;
private bool playCountingStatus;
public bool adshow;

public virtual void Awake()
{
}

public virtual void Start()
{
	Time.timeScale = 1;
	finish.levelFailed = false;
	adshow = true;
	pauseStatus = false;
	playCountDownStatus = false;
	playCountingStatus = false;
	currentCamera = 0;
	// Font sizes scale with screen width: at 1280 pixels the speed and timer fonts are 64 and the
	// km/h font is 32.
	speedStyle.fontSize = (int)(Screen.width * 0.05f);
	timerStyle.fontSize = (int)(Screen.width * 0.05f);
	kmStyle.fontSize = (int)(Screen.width * 0.025f);
	countingStatus = false;
	startTimer = false;
	timerTime = 80;
	oneI = 0;
	secondI = 0;
	thirdI = 0;
	goI = 0;
	pointerX = Screen.width * 0.01f;
	pointerY = Screen.height - 167;
	lapTimes = new int[3];
	lapTimes[0] = 60;
	lapTimes[1] = 55;
	lapTimes[2] = 60;
	// All three tracks are switched off, then only the saved one is enabled. A saved currentTrack
	// outside 0 to 2 throws on the array index.
	tracksArray[0].active = false;
	tracksArray[1].active = false;
	tracksArray[2].active = false;
	tracksArray[PlayerPrefs.GetInt("currentTrack", 0)].active = true;
	mapIndex = mapTexture[PlayerPrefs.GetInt("currentTrack", 0)];
	// Stores the level's time limit in seconds under timeNote for Update to read. Any levelselect
	// outside 1 to 15 leaves the previously stored value in place.
	if (PlayerPrefs.GetInt("levelselect") == 1)
	{
		PlayerPrefs.SetFloat("timeNote", 80);
	}
	if (PlayerPrefs.GetInt("levelselect") == 2)
	{
		PlayerPrefs.SetFloat("timeNote", 85);
	}
	if (PlayerPrefs.GetInt("levelselect") == 3)
	{
		PlayerPrefs.SetFloat("timeNote", 70);
	}
	if (PlayerPrefs.GetInt("levelselect") == 4)
	{
		PlayerPrefs.SetFloat("timeNote", 80);
	}
	if (PlayerPrefs.GetInt("levelselect") == 5)
	{
		PlayerPrefs.SetFloat("timeNote", 85);
	}
	if (PlayerPrefs.GetInt("levelselect") == 6)
	{
		PlayerPrefs.SetFloat("timeNote", 70);
	}
	if (PlayerPrefs.GetInt("levelselect") == 7)
	{
		PlayerPrefs.SetFloat("timeNote", 75);
	}
	if (PlayerPrefs.GetInt("levelselect") == 8)
	{
		PlayerPrefs.SetFloat("timeNote", 65);
	}
	if (PlayerPrefs.GetInt("levelselect") == 9)
	{
		PlayerPrefs.SetFloat("timeNote", 60);
	}
	if (PlayerPrefs.GetInt("levelselect") == 10)
	{
		PlayerPrefs.SetFloat("timeNote", 60);
	}
	if (PlayerPrefs.GetInt("levelselect") == 11)
	{
		PlayerPrefs.SetFloat("timeNote", 60);
	}
	if (PlayerPrefs.GetInt("levelselect") == 12)
	{
		PlayerPrefs.SetFloat("timeNote", 60);
	}
	if (PlayerPrefs.GetInt("levelselect") == 13)
	{
		PlayerPrefs.SetFloat("timeNote", 60);
	}
	if (PlayerPrefs.GetInt("levelselect") == 14)
	{
		PlayerPrefs.SetFloat("timeNote", 60);
	}
	if (PlayerPrefs.GetInt("levelselect") == 15)
	{
		PlayerPrefs.SetFloat("timeNote", 55);
	}
}

public virtual void Update()
{
	if (Input.GetKeyDown(KeyCode.Escape))
	{
		// Escape toggles pause; timeScale 0 freezes physics and scaled time while OnGUI draws the
		// pause menu.
		pauseStatus = !pauseStatus;
		if (pauseStatus)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
	// Read fresh every frame, so the limit comes from whatever is stored under timeNote, not from
	// the 80 set in Start.
	timerTime = PlayerPrefs.GetFloat("timeNote");
	// Below one second, and only after the countdown has finished, the timer stops and
	// finish.levelFailed is raised for OnGUI to act on.
	if (!(timerTime >= 1))
	{
		if (countingStatus)
		{
			startTimer = false;
			fraction = 0;
			seconds = 0;
			finish.levelFailed = true;
		}
	}
	// Under six seconds left, the countdown clip plays once; playCountDownStatus keeps it from
	// repeating every frame.
	if (!(timerTime >= 6))
	{
		if (!playCountDownStatus)
		{
			if (startTimer)
			{
				myAudioSource.PlayOneShot(countdownAudio);
				playCountDownStatus = true;
			}
		}
	}
}

public virtual void OnGUI()
{
	if (!pauseStatus)
	{
		DrawMap();
		if (!countingStatus)
		{
			if (!pauseStatus)
			{
				// The counting clip plays once, on the first GUI pass before the countdown ends.
				if (!playCountingStatus)
				{
					myAudioSource.PlayOneShot(countingAudio);
					playCountingStatus = true;
				}
				// Each whole second after load picks one image: (0,1) three, (1,2) two, (2,3) one,
				// (3,4) go. At an exact whole second no branch matches and nothing is drawn that
				// pass.
				if (!(Time.timeSinceLevelLoad <= 0))
				{
					if (!(Time.timeSinceLevelLoad >= 1))
					{
						// The counter is read four times, incremented after each read, so height
						// grows fastest. With oneI at 0: left offset 0, top offset 0 (1/2
						// truncates), width +2, height +3.
						var left = Screen.width * 0.45f - (oneI++ / 2);
						var top = Screen.height * 0.4f - (oneI++ / 2);
						var width = Screen.width * 0.1f + oneI++;
						var height = Screen.height * 0.1f + oneI++;
						GUI.DrawTexture(new Rect(left, top, width, height), threeTexture);
					}
					else
					{
						if (!(Time.timeSinceLevelLoad <= 1))
						{
							if (!(Time.timeSinceLevelLoad >= 2))
							{
								var left = Screen.width * 0.45f - (secondI++ / 2);
								var top = Screen.height * 0.4f - (secondI++ / 2);
								var width = Screen.width * 0.1f + secondI++;
								var height = Screen.height * 0.1f + secondI++;
								GUI.DrawTexture(new Rect(left, top, width, height), twoTexture);
							}
							else
							{
								if (!(Time.timeSinceLevelLoad <= 2))
								{
									if (!(Time.timeSinceLevelLoad >= 3))
									{
										var left = Screen.width * 0.45f - (thirdI++ / 2);
										var top = Screen.height * 0.4f - (thirdI++ / 2);
										var width = Screen.width * 0.1f + thirdI++;
										var height = Screen.height * 0.1f + thirdI++;
										GUI.DrawTexture(new Rect(left, top, width, height), oneTexture);
									}
									else
									{
										if (!(Time.timeSinceLevelLoad <= 3))
										{
											if (!(Time.timeSinceLevelLoad >= 4))
											{
												var left = Screen.width * 0.45f - (goI++ / 2);
												var top = Screen.height * 0.4f - (goI++ / 2);
												var width = Screen.width * 0.1f + goI++;
												var height = Screen.height * 0.1f + goI++;
												GUI.DrawTexture(new Rect(left, top, width, height), goTexture);
											}
											else
											{
												if (!(Time.timeSinceLevelLoad <= 4))
												{
													// Past four seconds the countdown ends for good,
													// since countingStatus is never reset here;
													// initialTime records the moment the race clock
													// begins.
													countingStatus = true;
													startTimer = true;
													initialTime = Time.timeSinceLevelLoad;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			if (startTimer)
			{
				timergo.SetActive(true);
			}
		}
		if (!finish.levelFailed)
		{
			if (!finish.levelComplete)
			{
				// The HUD shows only while the race is neither failed nor complete.
				GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.09f, Screen.width * 0.1f, Screen.width * 0.1f), cameraTexture);
				if (GUI.Button(new Rect(0, Screen.height * 0.15f, Screen.width * 0.12f, Screen.width * 0.1f), string.Empty, speedStyle))
				{
					// The counter cycles one of three cameras by modulo 3. The first press gives 1
					// and enables index 1; the fourth press gives 4 % 3 = 1 again.
					currentCamera++;
					if (currentCamera % 3 == 0)
					{
						cameraArray[0].camera.enabled = true;
						cameraArray[1].camera.enabled = false;
						cameraArray[2].camera.enabled = false;
					}
					else
					{
						if (currentCamera % 3 == 1)
						{
							cameraArray[0].camera.enabled = false;
							cameraArray[1].camera.enabled = true;
							cameraArray[2].camera.enabled = false;
						}
						else
						{
							if (currentCamera % 3 == 2)
							{
								cameraArray[0].camera.enabled = false;
								cameraArray[1].camera.enabled = false;
								cameraArray[2].camera.enabled = true;
							}
						}
					}
				}
				GUI.DrawTexture(new Rect(0, 0, Screen.width * 0.2f, Screen.height * 0.12f), timerTexture);
				// Speed is the rigidbody's velocity magnitude times 3, rounded up: 10.2 gives
				// 30.6, shown as 31.
				GUI.Label(new Rect(Screen.width * 0.04f, Screen.height * 0.02f, Screen.width * 0.3f, Screen.height * 0.06f), string.Empty + Mathf.Ceil(rigidbody.velocity.magnitude * 3), speedStyle);
				GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.06f), "km/h", kmStyle);
			}
		}
		if (finish.levelComplete)
		{
			// result fills and sorts distance; timeScale 0 then freezes the scene while the
			// completed panel is shown.
			result();
			Time.timeScale = 0;
			DrawLevelComplete();
			// Matches the sorted first and second entries back to their colour tags and only
			// prints them to the console.
			if (distance[0] == dist)
			{
				print("blue ");
			}
			else
			{
				if (distance[0] == dist1)
				{
					print("green ");
				}
				else
				{
					if (distance[0] == dist2)
					{
						print("black ");
					}
				}
			}
			if (distance[1] == dist)
			{
				print(" secondblue ");
			}
			else
			{
				if (distance[1] == dist1)
				{
					print("secondgreen ");
				}
				else
				{
					if (distance[1] == dist2)
					{
						print("secondblack ");
					}
				}
			}
			// adshow starts true in Start and is cleared after one call, so win ads fire once per
			// race even though OnGUI repeats.
			if (adshow)
			{
				GameObject.Find("alladsCallings").BroadcastMessage("winadscall", SendMessageOptions.DontRequireReceiver);
				GameObject.Find("alladsCallings").BroadcastMessage("banneradds", SendMessageOptions.DontRequireReceiver);
				adshow = false;
			}
		}
		else
		{
			if (finish.levelFailed)
			{
				DrawLevelFailed();
				if (adshow)
				{
					GameObject.Find("alladsCallings").BroadcastMessage("failadcall", SendMessageOptions.DontRequireReceiver);
					GameObject.Find("alladsCallings").BroadcastMessage("banneradds", SendMessageOptions.DontRequireReceiver);
					adshow = false;
				}
				Time.timeScale = 0;
				// Clearing the flag after drawing means the failed branch runs on one GUI pass;
				// the panel is raised by broadcast, and timeScale stays 0.
				finish.levelFailed = false;
			}
		}
	}
	else
	{
		DrawPause();
	}
}

/// <summary>
/// Each object in gos writes finish.seconds into the field for its tag, and the array is refilled
/// and sorted after every object. Objects with other tags leave the fields unchanged.
/// </summary>
public virtual void result()
{
	foreach (GameObject go in gos)
	{
		if (go.tag == "blue")
		{
			dist = finish.seconds;
		}
		if (go.tag == "green")
		{
			dist1 = finish.seconds;
		}
		if (go.tag == "black")
		{
			dist2 = finish.seconds;
		}
		distance[0] = dist;
		distance[1] = dist1;
		distance[2] = dist2;
		bubble_sort(distance);
	}
}

/// <summary>
/// Two passes of adjacent swaps sort the three entries ascending in place. [5,2,9] becomes [2,5,9]
/// after the first pass; the second only checks [2,5]. The parameter hides the field of the same
/// name, and the final print shows the unsorted fields.
/// </summary>
public virtual void bubble_sort(float[] distance)
{
	for (var i = 0; i < 2; i++)
	{
		for (var j = 0; j < 3 - i - 1; j++)
		{
			// Equal neighbours are not swapped, so ties keep their order.
			if (distance[j] <= distance[j + 1])
			{
				continue;
			}
			var temp = distance[j];
			distance[j] = distance[j + 1];
			distance[j + 1] = temp;
		}
	}
	print(" " + dist + " " + dist1 + " " + dist2);
}

public virtual void DrawPause()
{
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), pauseBgTexture);
	GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.width * 0.2f), restartButtonTexture);
	if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, restartButtonStyle))
	{
		// As completefailed.restart: the menu scene sees restartlvl 10 and loads GamePlay again.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("restartlvl", 10);
		Application.LoadLevel(2);
		GameObject.Find("alladsCallings").BroadcastMessage("hidebannerads", SendMessageOptions.DontRequireReceiver);
	}
	GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.width * 0.2f), resumeButtonTexture);
	if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, resumeButtonStyle))
	{
		pauseStatus = false;
		Time.timeScale = 1;
		// Sound is unpaused only when soundStatus is 0, the default when unset.
		if (PlayerPrefs.GetInt("soundStatus", 0) == 0)
		{
			AudioListener.pause = false;
		}
		GameObject.Find("alladsCallings").BroadcastMessage("hidebannerads", SendMessageOptions.DontRequireReceiver);
	}
	GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.width * 0.2f), menuButtonTexture);
	if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, menuButtonStyle))
	{
		// timeScale must be restored before loading, since it persists across scenes.
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}
}

public virtual void DrawLevelFailed()
{
	Failedpanel();
}

public virtual void DrawLevelComplete()
{
	completedpanel();
}

public virtual void completedpanel()
{
	GameObject.Find("FinalUi").BroadcastMessage("completedpnl", SendMessageOptions.DontRequireReceiver);
}

public virtual void Failedpanel()
{
	GameObject.Find("FinalUi").BroadcastMessage("failedpnl", SendMessageOptions.DontRequireReceiver);
}

public virtual void pausedpanel()
{
	GameObject.Find("FinalUi").BroadcastMessage("pausedpnl", SendMessageOptions.DontRequireReceiver);
}

public virtual void DrawMap()
{
	// The minimap is 133 pixels square, its top edge at 0.7 of screen height minus 167; pointers
	// use that same edge as their vertical base.
	GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.7f - 167, 133, 133), mapIndex);
	foreach (GameObject go in gos)
	{
		// World x and z are offset, divided by 4 and centred by half the pointer size. At x=1061
		// the pointer sits 0.005 of screen width from the left; z 40 above 1877 moves it 10 pixels
		// up, since screen y grows downward.
		pointerX = (Screen.width * 0.01f) + ((go.transform.position.x - 1061) / 4) - (Screen.width * 0.005f);
		pointerY = (Screen.height * 0.7f) - 167 - ((go.transform.position.z - 1877) / 4) - (Screen.width * 0.005f);
		if (go.tag == "blue")
		{
			GUI.DrawTexture(new Rect(pointerX, pointerY, Screen.width * 0.01f, Screen.width * 0.01f), bluepointerTexture);
		}
		if (go.tag == "green")
		{
			GUI.DrawTexture(new Rect(pointerX, pointerY, Screen.width * 0.01f, Screen.width * 0.01f), greenpointerTexture);
		}
		if (go.tag == "black")
		{
			GUI.DrawTexture(new Rect(pointerX, pointerY, Screen.width * 0.01f, Screen.width * 0.01f), blackpointerTexture);
		}
	}
	// The player's pointer is drawn last, on top of the others, from this object's own transform.
	pointerX = (Screen.width * 0.01f) + ((transform.position.x - 1061) / 4) - (Screen.width * 0.005f);
	pointerY = (Screen.height * 0.7f) - 167 - ((transform.position.z - 1877) / 4) - (Screen.width * 0.005f);
	GUI.DrawTexture(new Rect(pointerX, pointerY, Screen.width * 0.01f, Screen.width * 0.01f), mypointerTexture);
}

public virtual IEnumerator Load()
{
	// Starts the large activity indicator on the handheld, then yields a zero-second wait before
	// the coroutine ends.
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	Handheld.StartActivityIndicator();
	yield return new WaitForSeconds(0);
}
}
