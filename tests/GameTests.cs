/*
 * These xUnit tests drive the game through Game.Start and Game.Command and capture what it prints.
 * They then check the printed output, scene objects, PlayerPrefs values, Time.timeScale and
 * AudioListener.volume. Start must come first in each run: it points PLAYERPREFS at a new file and
 * loads a scene. Later Do calls send more commands to the same running game. The tests share the
 * static prefs path, Console.Out and the game's static state, so parallel test runs are turned
 * off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game on a fresh PLAYERPREFS file and types the commands a user would.
public class GameTests
{
	/// <summary>
	/// Path of the prefs file from the latest Start; each Start replaces it, and the quit test
	/// checks that this file exists after quitting.
	/// </summary>
	static string prefs;

	/// <summary>
	/// Returns everything printed while the scene starts and the given commands run. The GUID file
	/// name gives every call a path no earlier call has used.
	/// </summary>
	static string Start(string scene, params string[] commands)
	{
		prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		return Do(() => Game.Start(scene), commands);
	}

	/// <summary>
	/// Sends commands to the game that is already running, without restarting it or changing the
	/// prefs path.
	/// </summary>
	static string Do(params string[] commands)
	{
		return Do(null, commands);
	}

	/// <summary>
	/// Console.Out is redirected into a StringWriter for the whole call, so everything the game
	/// prints is captured. The finally block puts the old writer back even when a command throws,
	/// so later output is not lost into an abandoned buffer.
	/// </summary>
	static string Do(Action first, string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			// The first action, Game.Start when called from Start, runs inside the same capture,
			// so its output is returned too; it is null when called through the commands-only
			// overload.
			first?.Invoke();
			foreach (string command in commands)
			{
				Game.Command(command);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>
	/// Tests compare this first line of "show" output with text such as "scene menunew".
	/// </summary>
	static string Scene()
	{
		return Do("show").Split('\n')[0];
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so an object that exists but is inactive counts
	/// as not active.
	/// </summary>
	static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// The object must exist, be active and have a Button; otherwise this throws instead of
	/// returning false.
	/// </summary>
	static bool Interactable(string name)
	{
		return GameObject.Find(name).GetComponent<Button>().interactable;
	}

	/// <summary>
	/// The trailing space keeps one texture name from matching a longer name that starts with it.
	/// Returns null when the texture is not drawn, and the whole line otherwise, so two calls can
	/// show that a drawn position changed.
	/// </summary>
	static string Drawn(string texture)
	{
		return Do("show").Split('\n').FirstOrDefault(line => line.Contains("drew texture " + texture + " "));
	}

	static int Count(string output, string line)
	{
		// Lines must equal the text once trimmed, so a line that only contains it is not counted.
		return output.Split('\n').Count(l => l.Trim() == line);
	}

	// A race of the given level, started from GamePlay and past its countdown.
	static void StartRace(int level)
	{
		Start("GamePlay");
		// The level is stored before any frame runs.
		PlayerPrefs.SetInt("levelselect", level);
		// The countdown ends with goTexture at frame 210 and the timer starts at frame 270, so 250
		// frames put the race past the countdown.
		Do("frames 250");
	}

	// Through both middle lines to the finish line; with a ring the race is won.
	static string Race(int level, bool ring)
	{
		StartRace(level);
		// Both middle lines are touched, in order, before the finish line.
		Do("touch Car middleLine", "touch Car middleLine2");
		if (ring)
		{
			Do("touch Car ring");
		}
		// The 62 frames after the finish give the end panel time to appear.
		return Do("touch Car finishLine", "frames 62");
	}

	[Fact]
	public void SplashThenLoadingReachTheMenu()
	{
		// The splash scene gives way to loading within 2 frames; loading still shows at frame 177
		// and the menu at frame 187.
		Start("splash", "frames 2");
		Assert.Equal("scene loading", Scene());
		Do("frames 175");
		Assert.Equal("scene loading", Scene());
		Do("frames 10");
		Assert.Equal("scene menunew", Scene());
	}

	[Fact]
	public void MenuStartsWithSoundAndBannerAndFollowsStoredRequests()
	{
		string output = Start("menunew", "frames 1");
		Assert.Equal("chalo", PlayerPrefs.GetString("soundzz"));
		Assert.True(Active("soundon"));
		Assert.False(Active("soundoff"));
		Assert.Contains("Bgsound: music plays", output);
		Assert.Contains("banner bottom-banner shows: SmartBanner at Bottom", output);

		Start("menunew");
		// Storing 100 before the first frame hides the menu panel, leaves level1 interactable and
		// resets the value to 1.
		PlayerPrefs.SetInt("x", 100);
		Do("frames 2");
		Assert.False(Active("menu"));
		Assert.True(Interactable("level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("x"));

		Start("menunew");
		// Storing 10 sends the menu straight to GamePlay and resets the value to 1.
		PlayerPrefs.SetInt("restartlvl", 10);
		Do("frames 1");
		Assert.Equal("scene GamePlay", Scene());
		Assert.Equal(1, PlayerPrefs.GetInt("restartlvl"));
	}

	[Fact]
	public void MusicAndAdsAreKeptAcrossSceneLoads()
	{
		Start("splash", "frames 1");
		GameObject music = GameObject.Find("Bgsound"), ads = GameObject.Find("AdsManager");
		Do("frames 200");
		Assert.Equal("scene menunew", Scene());
		// The same instances found in the splash scene are still there after the menu loads, and
		// only one Bgsound line is shown, so the menu made no second copy.
		Assert.Same(music, GameObject.Find("Bgsound"));
		Assert.Same(ads, GameObject.Find("AdsManager"));
		Assert.Equal(1, Count(Do("show"), "Bgsound"));
	}

	[Fact]
	public void SoundTogglesAreSavedAndAppliedInTheRace()
	{
		string output = Start("menunew", "frames 1", "press soundon");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("Bgsound: music pauses", output);
		Assert.Equal("band", PlayerPrefs.GetString("soundzz"));
		Assert.True(Active("soundoff"));

		output = Do("press soundoff");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Contains("Bgsound: music plays", output);
		Assert.Equal("chalo", PlayerPrefs.GetString("soundzz"));

		Start("GamePlay");
		PlayerPrefs.SetString("soundzz", "band");
		output = Do("frames 1");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("Bgsound: music pauses", output);
	}

	[Fact]
	public void LevelSelectionUnlocksSavesAndLoadsTheRace()
	{
		Start("menunew");
		// With 2 levels stored, level3 is unlocked and level4 is not. Pressing the locked button
		// changes nothing, so levelselect stays 0.
		PlayerPrefs.SetInt("levels", 2);
		Do("press play");
		Assert.True(Interactable("level3"));
		Assert.False(Interactable("level4"));
		Assert.Contains("level4 is not an interactable button: ignored", Do("press level4"));
		Assert.Equal(0, PlayerPrefs.GetInt("levelselect"));

		string output = Do("press level3");
		Assert.Equal(3, PlayerPrefs.GetInt("levelselect"));
		Assert.Contains("interstitial interstitial shows", output);
		Assert.True(Active("loading"));
		// After level3 is pressed, the menu stays for 119 frames and GamePlay is loaded on the
		// 120th.
		Do("frames 119");
		Assert.Equal("scene menunew", Scene());
		Do("frames 1");
		Assert.Equal("scene GamePlay", Scene());

		Start("menunew", "press play", "press backbtn");
		Assert.Equal("scene loading", Scene());

		Start("menunew");
		PlayerPrefs.SetInt("levels", 15);
		Assert.DoesNotContain("exception", Do("press play", "frames 1"));
		Assert.True(Interactable("level15"));
	}

	[Fact]
	public void MoreOpensTheStoreAndShareSharesTheLink()
	{
		string output = Start("menunew", "press more", "press share");
		Assert.Matches("open https://\\S+developer\\?id=", output);
		Assert.Matches("share: .+ : https://\\S+details\\?id=", output);
	}

	[Fact]
	public void QuitDialogReloadsTheMenuOrQuits()
	{
		Start("menunew", "press quitpn");
		GameObject menu = GameObject.Find("playmenu");
		Assert.True(Active("yes"));
		Do("press No");
		Assert.True(menu == null);
		Assert.True(Active("menu"));
		Assert.False(Active("quit"));

		Assert.Contains("quit", Do("press quitpn", "press yes"));
		Assert.True(Engine.Quitting);
		Assert.True(File.Exists(prefs));
	}

	[Fact]
	public void RaceStartsOnTheLevelsTrackAndSpeeds()
	{
		Start("menunew");
		PlayerPrefs.SetInt("levels", 4);
		// Level 5 loads track2, sets the three rivals' speeds to 26, 27 and 25, and stores 85 as
		// timeNote; 122 frames covers the 120-frame load delay plus 2.
		string output = Do("press play", "press level5", "frames 122");
		Assert.Equal("scene GamePlay", Scene());
		Assert.True(Active("track2"));
		Assert.False(Active("track1"));
		Assert.False(Active("track3"));
		Assert.Equal(26f, GameObject.Find("blue").GetComponent<PatrolBehavior>().patrolWalkSpeed);
		Assert.Equal(27f, GameObject.Find("green").GetComponent<PatrolBehavior>().patrolWalkSpeed);
		Assert.Equal(25f, GameObject.Find("black").GetComponent<PatrolBehavior>().patrolWalkSpeed);
		Assert.Equal(85f, PlayerPrefs.GetFloat("timeNote"));
		Assert.Contains("banner bottom-banner hides", output);
	}

	[Fact]
	public void CountdownThenTimerCountsDown()
	{
		Start("GamePlay");
		PlayerPrefs.SetInt("levelselect", 1);
		string[] counts = { "threeTexture", "twoTexture", "oneTexture", "goTexture" };
		foreach (string count in counts)
		{
			// The countdown shows three at frame 30, two at 90, one at 150 and go at 210. Only one
			// countdown texture is drawn at each step, and 60 more frames show the timer at 01:19.
			Do(count == "threeTexture" ? "frames 30" : "frames 60");
			Assert.NotNull(Drawn(count));
			Assert.Equal(1, counts.Count(c => Drawn(c) != null));
		}
		Assert.False(Active("timer"));
		string pointer = Drawn("bluepointerTexture");
		string shown = Do("show");
		// The map is drawn before the blue pointer, so the pointer appears on top.
		Assert.True(shown.IndexOf("drew texture mapTexture") < shown.IndexOf("drew texture bluepointerTexture"));
		Do("frames 60");
		Assert.Equal("01:19", GameObject.Find("timer").GetComponent<Text>().text);
		Assert.Null(Drawn("goTexture"));
		Assert.NotEqual(pointer, Drawn("bluepointerTexture"));
	}

	[Fact]
	public void FinishNeedsTheLinesAndARing()
	{
		Race(1, true);
		Assert.True(Active("completed"));
		Assert.Equal(1, PlayerPrefs.GetInt("levels"));

		Start("GamePlay");
		// Winning level 2 with 5 levels already stored leaves the stored count at 5.
		PlayerPrefs.SetInt("levels", 5);
		PlayerPrefs.SetInt("levelselect", 2);
		Do("frames 250", "touch Car middleLine", "touch Car middleLine2", "touch Car ring", "touch Car finishLine", "frames 62");
		Assert.True(Active("completed"));
		Assert.Equal(5, PlayerPrefs.GetInt("levels"));

		Race(2, false);
		Assert.True(Active("failed"));
		Assert.False(Active("completed"));
	}

	[Fact]
	public void TimeOutFailsTheRaceAfterTheCountdownClip()
	{
		StartRace(15);
		// Level 15 plays the countdown clip only between frames 2900 and 3200 after the race
		// starts, and the race fails within the next 60 frames.
		string output = Do("frames 2900");
		Assert.Equal(0, Count(output, "Car: plays countdownAudio"));
		output = Do("frames 300");
		Assert.Equal(1, Count(output, "Car: plays countdownAudio"));
		Assert.False(Active("failed"));
		output = Do("frames 60");
		Assert.True(Active("failed"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("interstitial interstitial shows", output);
	}

	[Fact]
	public void EndPanelsGoOn()
	{
		Race(1, true);
		Do("press next", "frames 200");
		Assert.Equal("scene menunew", Scene());
		Assert.True(Active("levels"));
		Assert.True(Interactable("level2"));

		Race(2, false);
		Do("press restart", "frames 2");
		Assert.Equal("scene GamePlay", Scene());
		Assert.Equal(85f, PlayerPrefs.GetFloat("timeNote"));

		Race(2, false);
		Do("press menu", "frames 200");
		Assert.Equal("scene menunew", Scene());
	}

	[Fact]
	public void PausePanelFreezesAndResumes()
	{
		StartRace(1);
		string output = Do("press pause", "frames 15");
		Assert.True(Active("paused"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("interstitial interstitial shows", output);
		Assert.Contains("banner bottom-banner shows: SmartBanner at Bottom", output);

		output = Do("press resume");
		Assert.False(Active("paused"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("banner bottom-banner hides", output);
	}

	[Fact]
	public void EscapePausesAndItsButtonsWork()
	{
		StartRace(1);
		Do("key Escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Drawn("pauseBgTexture"));
		// The pause screen's buttons all sit at y 400: a click at x 640 resumes, 384 restarts and
		// 896 goes to the menu.
		Do("click 640 400", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Drawn("pauseBgTexture"));

		Do("key Escape", "click 384 400", "frames 2");
		Assert.Equal("scene GamePlay", Scene());
		Assert.Equal(1, PlayerPrefs.GetInt("restartlvl"));
		Assert.Null(Drawn("pauseBgTexture"));

		// Frames run past the new race's countdown again before Escape is pressed.
		Do("frames 250", "key Escape", "click 896 400", "frames 200");
		Assert.Equal("scene menunew", Scene());
	}

	[Fact]
	public void CameraButtonCyclesTheCameras()
	{
		Start("GamePlay", "frames 1");
		foreach (int camera in new[] { 1, 2, 0 })
		{
			// Each click moves to the next camera, from camera1 to camera2, then camera3, then
			// back to camera1, and only that camera stays enabled.
			Do("click 50 150");
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(i == camera, GameObject.Find("camera" + (i + 1)).GetComponent<Camera>().enabled);
			}
		}
	}

	[Fact]
	public void WoodThudsOnlyForTheCar()
	{
		Assert.Contains("wood: plays woodHit", Start("GamePlay", "frames 1", "hit wood Car"));
		Assert.DoesNotContain("woodHit", Do("hit wood blue"));
	}

	[Fact]
	public void CitySelectionLoadsUnlockedCities()
	{
		// A click at 50,40 goes back to loading; 150,250 loads city 0; 400,250 does nothing while
		// lockTexture is drawn, until Track1 is set to 1.
		Start("CitySelection", "click 50 40");
		Assert.Equal("scene loading", Scene());

		Start("CitySelection", "click 150 250");
		Assert.Equal("scene GamePlay", Scene());
		Assert.Equal(0, PlayerPrefs.GetInt("currentTrack"));

		Start("CitySelection", "frames 1");
		Assert.NotNull(Drawn("lockTexture"));
		Do("click 400 250");
		Assert.Equal("scene CitySelection", Scene());
		PlayerPrefs.SetInt("Track1", 1);
		Do("click 400 250", "frames 1");
		Assert.Equal("scene GamePlay", Scene());
		Assert.Equal(1, PlayerPrefs.GetInt("currentTrack"));
		Assert.True(Active("city1"));
		Assert.False(Active("city0"));
	}
}
