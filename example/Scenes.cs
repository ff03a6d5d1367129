/*
 * Builds each scene's objects in code, as a scene file would: Register maps four scene names to
 * builder methods, which Engine.Load runs after emptying the world. Every builder goes through
 * Obj, whose GameObject constructor puts the object into the engine's list. It then adds
 * components and sets their fields: public ones directly, private ones through Serialized. The
 * stub engine holds Awake and Start until the next frame, so every field set here is in place
 * before a script's Start reads it. Each of the four scenes gets a gameConfigs object first.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of loading a scene: each builder creates the scene's objects under the names
/// that the scripts look up, adds the components and fills the fields that the scene file would.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["Loading"] = Loading;
		Engine.Scenes["DPM"] = DPM;
		Engine.Scenes["Pitch"] = Pitch;
	}

	/// <summary>
	/// Position and scale are set before SetActive. An object made inactive keeps any components
	/// added to it later asleep, because Engine.Live skips it; their Awake and Start wait until
	/// something activates it.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float scale = 1, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.localPosition = new Vector3(x, y, 0);
		o.transform.localScale = new Vector3(scale, scale, 1);
		o.SetActive(active);
		return o;
	}

	static Text Label(string name, string text)
	{
		Text t = Obj(name).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// Puts an Image and a Button on one object. A scale of 0, which most callers pass, keeps the
	/// button invisible until a tween such as Option_UITween's scales it to 1.
	/// </summary>
	static GameObject Button(string name, float scale = 1)
	{
		GameObject o = Obj(name, 0, 0, scale);
		o.AddComponent<Image>();
		o.AddComponent<Button>();
		return o;
	}

	static AudioSource Source(GameObject o, string clip)
	{
		AudioSource s = o.AddComponent<AudioSource>();
		s.clip = new AudioClip(clip);
		return s;
	}

	/// <summary>Fills a private [SerializeField] field, as the engine does from the scene.</summary>
	static void Serialized(object component, string field, object value)
	{
		// A name that matches no non-public instance field on the component's type makes GetField
		// return null, and SetValue then throws.
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
	}

	static GameObject Camera(float x, float y, float z)
	{
		GameObject camera = Obj("Main Camera");
		camera.transform.position = new Vector3(x, y, z);
		return camera;
	}

	static void Menu()
	{
		Obj("gameConfigs").AddComponent<gameConfigs>();
		GameObject camera = Camera(0, 5, -20);
		MenuButtonEventHandler events = Obj("MenuEvents").AddComponent<MenuButtonEventHandler>();
		events.myCamera = camera;
		events.target = Obj("MenuTarget").transform;
		events.Menu_UI = Obj("Menu_UI");
		// The settings panel starts inactive and at scale 0. Setting_UI_Handler gets the same
		// object as settingPanel and switches it off again.
		events.Setting_UI = Obj("SettingPanel", 0, 0, 0, false);

		Menu_UI_Handler menu = Obj("Menu_UI_Handler").AddComponent<Menu_UI_Handler>();
		menu.title = Obj("Title", 0, 1000);
		menu.titleEffect = Obj("TitleEffect");
		menu.settingBgn = Button("SettingBtn", 0);
		menu.playBtn = Button("PlayBtn", 0);
		menu.mgBgn = Button("MoreGamesBtn", 0);
		menu.tablaMG = Button("TablaMG");
		menu.tablaMG.transform.localPosition = new Vector3(254, -881, 0);
		menu.tablaMG.AddComponent<ButtonPingPong>();

		Setting_UI_Handler settings = Obj("Setting_UI_Handler").AddComponent<Setting_UI_Handler>();
		settings.settingPanel = events.Setting_UI;
		settings.settingButtons = new[] { Button("RateBtn", 0), Button("ShareBtn", 0), Button("CloseBtn", 0) };
	}

	static void Loading()
	{
		Obj("gameConfigs").AddComponent<gameConfigs>();
		LoadGameScript load = Obj("LoadGameScript").AddComponent<LoadGameScript>();
		Serialized(load, "_loadingText", Label("Loading", ""));
		Serialized(load, "_ProgressBar", new Material());
	}

	static void DPM()
	{
		Obj("gameConfigs").AddComponent<gameConfigs>();
		GameObject data = Obj("GameData");
		data.AddComponent<GlobalData>();
		data.AddComponent<GameEnums>();
		GameObject camera = Camera(0, 1, -45);
		MenuCamera orbit = camera.AddComponent<MenuCamera>();
		// While disabled, the orbit is left out of Engine.Live, so it gets no Awake, Start or
		// Update. Setting enabled only sends OnEnable to a behaviour that is already awoken, so
		// once enabled this one is woken in the next frame.
		orbit.enabled = false;
		orbit.startCameraDis = 8;
		orbit._tempTransform = camera.transform;
		Obj("Set");
		Obj("UI").AddComponent<Canvas>();

		ThemeSelection theme = Obj("ThemeSelection").AddComponent<ThemeSelection>();
		theme.All_Set = Obj("All_Set", 0, 0, 1, false);
		theme.myCamera = camera;

		PadsController pads = Obj("PadsController").AddComponent<PadsController>();
		pads.recordBtn = Button("RecordBtn");
		Button("PlayBtn");
		Obj("Volume Slider").AddComponent<Slider>();
		pads.soundsToPlay = new AudioClip[24];
		pads.myAudiosource = new AudioSource[24];
		for (int i = 0; i < 24; i++)
		{
			// Slots 0 to 21 become Pad1 to Pad22 and the last two take their own names; for
			// example, i = 22 gives GreenButton with clip pad23.
			string name = i == 22 ? "GreenButton" : i == 23 ? "OrangeButton" : "Pad" + (i + 1);
			pads.myAudiosource[i] = Source(Obj(name), "pad" + (i + 1));
			pads.soundsToPlay[i] = pads.myAudiosource[i].clip;
		}
		// GameObject.Find sees only active objects; this works because Obj left the pads active.
		GameObject.Find("GreenButton").AddComponent<GreenButton>();
		GameObject.Find("OrangeButton").AddComponent<OrangeButton>();

		GameController game = Obj("GameController").AddComponent<GameController>();
		game.myCamera = camera;
		game.pads = Obj("Pads");
		game.padsText = Label("PadsText", "A");
		game.recordFirstText = Label("RecordFirstText", "");
		game.recordFirstImg = Obj("RecordFirstImg", 0, 0, 0, false);
		game.recordFirstImg.AddComponent<Image>();
		game.okBtn = Obj("OkBtn", 0, 0, 1, false);
		game.SkipBtn = Obj("SkipBtn", -1081);

		game.OptionHolder_UI = Obj("OptionHolder_UI", 0, 0, 0);
		game.OptionHolder_UI.AddComponent<OptionsHolder>();
		Option_UITween options = game.OptionHolder_UI.AddComponent<Option_UITween>();
		options.optionHolder = game.OptionHolder_UI;
		options.optionButtons = new[] { Button("HomeBtn", 0), Button("ShareBtn", 0), Button("MoreGamesBtn", 0), Button("OptionCloseBtn", 0) };

		game.songSelectionHolder_UI = Obj("SongSelectionHolder_UI", 0, 0, 0);
		SongSel_UiTween songs = game.songSelectionHolder_UI.AddComponent<SongSel_UiTween>();
		songs.songSelectionHolder = game.songSelectionHolder_UI;
		songs.songSelButtons = new[] { Button("SongSelCloseBtn", 0) };

		game.savedSoundHolder_UI = Obj("SavedSoundHolder_UI", 0, 0, 0);
		SavedSoundsHolder saved = game.savedSoundHolder_UI.AddComponent<SavedSoundsHolder>();
		Source(game.savedSoundHolder_UI, "saved");
		saved.emptyImg = Obj("EmptyImg", 0, 0, 0);
		SavedSongs_UiTween savedTween = game.savedSoundHolder_UI.AddComponent<SavedSongs_UiTween>();
		savedTween.savedSongsHolder = game.savedSoundHolder_UI;
		savedTween.savedSongsButtons = new[] { Button("SavedSongsCloseBtn", 0) };
		// Gives SongText1 to SongText10, with texts from 1) Empty to 10) Empty.
		pads.songText = Enumerable.Range(1, 10).Select(n => Label("SongText" + n, n + ") Empty")).ToArray();
		for (int n = 1; n <= 10; n++)
		{
			Button("Play" + n + "_");
		}
	}

	static void Pitch()
	{
		Obj("gameConfigs").AddComponent<gameConfigs>();
		GameObject step = Obj("PitchController");
		PitchController pitch = step.AddComponent<PitchController>();
		pitch.myAudioClip = Source(step, "pitch").clip;
		pitch.myText = Label("PitchText", "");
		GameObject test = Obj("PitchTest");
		PitchTest pitchTest = test.AddComponent<PitchTest>();
		pitchTest.myAudioClip = Source(test, "pitchtest").clip;
		pitchTest.myText = Label("PitchTestText", "");

		Pitch_PadsController pads = Obj("Pitch_PadsController").AddComponent<Pitch_PadsController>();
		pads.recordBtn = Button("RecordBtn");
		pads.soundsToPlay = new AudioClip[24];
		pads.myAudiosource = new AudioSource[24];
		for (int i = 0; i < 24; i++)
		{
			GameObject pad = Obj("PitchPad" + (i + 1));
			// The tag lets the pads be gathered with FindGameObjectsWithTag. Unlike in DPM, these
			// sources get no clip: the clips are held only in soundsToPlay.
			pad.tag = "SoundTag";
			pads.myAudiosource[i] = pad.AddComponent<AudioSource>();
			pads.soundsToPlay[i] = new AudioClip("pad" + (i + 1));
		}
	}
}
