// The engine's part: the game's five scenes built in code, with the objects, scripts and buttons
// that the scene files would hold. Placeholder art and clips are named after their fields.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The order fixes the indices that Application.LoadLevel(int) and Start use: splash 0, loading
	/// 1, menunew 2, GamePlay 3, CitySelection 4. Clear keeps a second call from adding the scenes
	/// twice.
	/// </summary>
	public static void Register()
	{
		SceneManager.scenes.Clear();
		Scene("splash", () => Add<splash>(Make("splash")));
		Scene("loading", () => Add<loading>(Make("loading")));
		Scene("menunew", MenuNew);
		Scene("GamePlay", GamePlay);
		Scene("CitySelection", CitySelection);
	}

	// Every scene holds the music and the ads; the singletons keep the first copies.
	static void Scene(string name, Action build)
	{
		// Engine.Load runs this builder after destroying the root objects that were not kept, and
		// it holds back Awake until the builder returns. So the ad unit ids set below are in place
		// when AdsManager.Awake requests its interstitial, and a new music or ads copy wakes after
		// the kept one and destroys itself.
		SceneManager.scenes.Add((name, () =>
		{
			GameObject music = Make("Bgsound");
			music.AddComponent<AudioSource>();
			music.AddComponent<Bgsoundscript>();
			AdsManager ads = Make("AdsManager").AddComponent<AdsManager>();
			ads.bannerAdUnitId = "bottom-banner";
			ads.interstitialAdUnitId = "interstitial";
			build();
		}));
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		// Children follow their parent. Load destroys only roots, and an inactive parent hides its
		// children from Find and from frames.
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static GameObject Panel(string name, GameObject parent, bool active)
	{
		GameObject panel = Make(name, parent);
		panel.SetActive(active);
		return panel;
	}

	static GameObject Button(string name, GameObject parent, Action onClick, bool interactable = true)
	{
		Button button = Make(name, parent).AddComponent<Button>();
		button.interactable = interactable;
		button.onClick.AddListener(onClick);
		return button.gameObject;
	}

	// Each empty Texture, AudioClip, GUIStyle and GUISkin field gets a blank placeholder.
	static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T script = go.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(Texture))
			{
				field.SetValue(script, new Texture(field.Name));
			}
			else if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(script, new AudioClip(field.Name));
			}
			else if (field.FieldType == typeof(GUIStyle))
			{
				field.SetValue(script, new GUIStyle());
			}
			else if (field.FieldType == typeof(GUISkin))
			{
				field.SetValue(script, new GUISkin { name = field.Name });
			}
		}
		return script;
	}

	static Texture[] Art(string name, int count)
	{
		// Art("mapTexture", 3) gives textures named mapTexture0, mapTexture1 and mapTexture2.
		Texture[] art = new Texture[count];
		for (int i = 0; i < count; i++)
		{
			art[i] = new Texture(name + i);
		}
		return art;
	}

	static void MenuNew()
	{
		playmenu menu = Add<playmenu>(Make("playmenu"));
		GameObject panel = Panel("menu", null, true);
		alladscallingsz ads = Add<alladscallingsz>(Make("alladsCallings"));
		// The play button calls the menu script first, then the ad call.
		Button("play", panel, () => { menu.play(); ads.Menuadcall(); });
		Button("more", panel, menu.more);
		Button("share", panel, menu.share);
		menu.soundon = Button("soundon", panel, menu.soundonn);
		menu.soundoff = Button("soundoff", panel, menu.soundofff);
		Button("quitpn", panel, menu.quitpn);
		Button("back", panel, menu.back);
		menu.menu = panel;
		menu.levels = Panel("levels", null, false);
		lvlslct select = Add<lvlslct>(menu.levels);
		select.LevelsToUnlock = new List<GameObject>();
		for (int level = 1; level <= 15; level++)
		{
			// A for loop shares one variable across its closures, so without this copy every level
			// button would pass 16 to selection.
			int chosen = level;
			// Level buttons start locked, and Press ignores them until interactable becomes true.
			select.LevelsToUnlock.Add(Button("level" + level, menu.levels, () => select.selection(chosen), false));
		}
		Button("backbtn", menu.levels, select.backbtn);
		menu.quit = Panel("quit", null, false);
		Button("yes", menu.quit, menu.yes);
		Button("No", menu.quit, menu.No);
		// levels, quit and loading are inactive roots, so Press cannot find their buttons until a
		// script activates the panel.
		select.loading = Panel("loading", null, false);
	}

	static void GamePlay()
	{
		GameObject car = Make("Car");
		car.transform.position = new Vector3(1327, 0, 1611);
		car.AddComponent<Rigidbody>();
		AudioSource carAudio = car.AddComponent<AudioSource>();
		GameGUI gui = Add<GameGUI>(car);
		gui.myAudioSource = carAudio;
		gui.mapTexture = Art("mapTexture", 3);
		gui.distance = new float[3];
		Add<finish>(car).myAudioSource = carAudio;
		gui.tracksArray = new[] { Make("city0"), Make("city1"), Make("city2") };
		activetracks tracks = Add<activetracks>(Make("track1"));
		tracks.track1 = tracks.gameObject;
		tracks.track2 = Make("track2");
		tracks.track3 = Make("track3");
		gui.gos = new[] { Opponent<speedcontrolBlue>("blue", -10), Opponent<speedcontrolGreen>("green", 0), Opponent<speedcontrolBlack>("black", 10) };
		gui.timergo = Panel("timer", null, false);
		Add<timer>(gui.timergo).timeText = gui.timergo.AddComponent<Text>();
		completefailed end = Add<completefailed>(Make("FinalUi"));
		end.completedp = Panel("completed", end.gameObject, false);
		// Several buttons share a name, such as menu or restart. Find returns the first active one
		// in creation order, and since the three panels start inactive, only a button in a shown
		// panel answers.
		Button("next", end.completedp, end.next);
		Button("menu", end.completedp, end.menu);
		end.failedp = Panel("failed", end.gameObject, false);
		Button("restart", end.failedp, end.restart);
		Button("menu", end.failedp, end.menu);
		end.pausedp = Panel("paused", end.gameObject, false);
		Button("resume", end.pausedp, end.resume);
		Button("restart", end.pausedp, end.restart);
		Button("menu", end.pausedp, end.menu);
		// pause is a root button, active for the whole scene.
		Button("pause", null, end.pausedpnl);
		Add<alladscallingsz>(Make("alladsCallings"));
		gui.cameraArray = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			gui.cameraArray[i] = Make("camera" + (i + 1));
			// Only camera1 starts enabled.
			gui.cameraArray[i].AddComponent<Camera>().enabled = i == 0;
		}
		foreach (string line in new[] { "middleLine", "middleLine2", "ring", "finishLine" })
		{
			// These objects give the touch command a Collider to pass as the other object.
			Make(line).AddComponent<Collider>();
		}
		GameObject wood = Make("wood");
		wood.AddComponent<AudioSource>();
		Add<collision>(wood);
		Add<soundz>(Make("soundz"));
	}

	/// <summary>
	/// The tag equals the name. Each opponent starts level with the car at z 1611, with x shifted
	/// by the given amount: -10 puts blue at 1317.
	/// </summary>
	static GameObject Opponent<T>(string tag, float x) where T : MonoBehaviour, new()
	{
		GameObject opponent = Make(tag);
		opponent.tag = tag;
		opponent.transform.position = new Vector3(1327 + x, 0, 1611);
		opponent.AddComponent<PatrolBehavior>();
		opponent.AddComponent<T>();
		return opponent;
	}

	static void CitySelection()
	{
		GameObject go = Make("CitySelection");
		go.AddComponent<AudioSource>();
		// This gives eight placeholders, citiesTexture0 to citiesTexture7.
		Add<CitySelection>(go).citiesTexture = Art("citiesTexture", 8);
	}
}
