// The example: plays Unity's part for the scripts of src/. It builds the objects of each scene that
// the scripts use, wires their public fields as a scene file would, runs frames and passes on the
// player's clicks. Arguments, in order (see README.md):
//   Key=N, Type.field=value   store a PlayerPrefs key, set a static field of the game
//   Key?, Type.field?         print its value
//   3.5                       run that many seconds of frames
//   Object.Method             a click or press: one frame that sends it to the active object
//   NewMenu                   Application.LoadLevel of that scene
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>The length of one frame, in seconds.</summary>
	const float FrameLength = 0.1f;

	public static void Main(string[] args)
	{
		Run(args);
	}

	/// <summary>Carries out each argument, then prints it with the open scene and its active objects.</summary>
	public static void Run(params string[] args)
	{
		UnityHost.OpenScene = Build;
		foreach (var arg in args)
		{
			float seconds;
			int equals = arg.IndexOf('=');
			string key = (equals < 0 ? arg : arg.Substring(0, equals)).TrimEnd('?');
			int dot = key.LastIndexOf('.');
			var type = dot < 0 ? null : typeof(Main_Menu).Assembly.GetType(key.Substring(0, dot));
			var field = type == null ? null : type.GetField(key.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
			if (equals > 0 && field != null)
				field.SetValue(null, Convert.ChangeType(arg.Substring(equals + 1), field.FieldType, CultureInfo.InvariantCulture));
			else if (equals > 0)
				PlayerPrefs.SetInt(key, int.Parse(arg.Substring(equals + 1)));
			else if (arg.EndsWith("?"))
				Console.WriteLine(key + " = " + (field != null ? field.GetValue(null) : PlayerPrefs.GetInt(key)));
			else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				for (int i = (int)Math.Round(seconds / FrameLength); i > 0; i--) UnityHost.Frame(FrameLength);
			else if (dot > 0)
			{
				var target = GameObject.Find(key.Substring(0, dot));
				if (target == null) Console.WriteLine("no active object " + key.Substring(0, dot));
				else UnityHost.Frame(FrameLength, () => target.SendMessage(key.Substring(dot + 1)));
			}
			else
				Application.LoadLevel(arg);
			var names = UnityHost.scene.Where(g => g.activeInHierarchy).Select(g => g.name);
			Console.WriteLine("[" + arg + "] " + Application.loadedLevelName + ": " + string.Join(", ", names));
		}
	}

	/// <summary>Opens a scene: its objects, wired and shown or hidden as a scene file keeps them.</summary>
	static void Build(string scene)
	{
		switch (scene)
		{
			case "NewMenu": NewMenu(); break;
			case "LoadingScreen": Script<LoadingScreen>("Loader"); break;
			case "Campaigns": Campaigns(); break;
			case "Shop": Button<BuyWeaponButton>("BuyButton").insufficientbox = Obj("NotEnough"); break;
			case "MissionMaidow": case "MissionDesert": Mission(); break;
			default: Console.WriteLine("no scene named " + scene); break;
		}
	}

	static void NewMenu()
	{
		var camera = MainCamera();
		var path = camera.AddComponent<iTweenPath>();
		path.pathName = "path";
		path.nodes = new[] { new Vector3(0, 0, 0), new Vector3(20, 0, 0), new Vector3(20, 0, 10) };
		var menu = Script<Main_Menu>("Menu");
		var mapChoice = Obj("MapChoice", false);
		var levels = Script<LevelSelection_Script>("LevelGrid", false);
		menu.next_canvas = new[] { Obj("FirstPanel"), mapChoice, levels.gameObject };
		menu.MainCamera = camera;
		menu.desertlockedbtn = Obj("DesertLocked", true, mapChoice);
		menu.desertdialougeText = Obj("DesertMessage");
		levels.UnLockedButton = Enumerable.Range(1, 6).Select(i => Obj("Level" + i, true, levels.gameObject)).ToArray();
		levels.LockedButton = Enumerable.Range(1, 6).Select(i => Obj("Locked" + i, true, levels.gameObject)).ToArray();
	}

	static void Campaigns()
	{
		var pages = new[] {
			Script<compaign1Animation>("Campaign1", CurrentLevel.levelcount == 1).gameObject,
			Script<compaign2Animation>("Campaign2", CurrentLevel.levelcount == 2).gameObject,
			Script<compaign3Animation>("Campaign3", CurrentLevel.levelcount == 3).gameObject,
			Script<Compaign4Animation>("Campaign4", CurrentLevel.levelcount == 4).gameObject };
		foreach (var button in new MonoBehaviour[] { Button<leftLevelChange>("Left"), Button<rightLevelChange>("Right") })
			for (int i = 0; i < pages.Length; i++)
				button.GetType().GetField("compaign" + (i + 1) + "Levels").SetValue(button, pages[i]);
	}

	/// <summary>MissionMaidow and MissionDesert share this layout.</summary>
	static void Mission()
	{
		var player = Obj("!!!FPS Player");
		var input = player.AddComponent<InputControl>();
		var weapons = player.AddComponent<PlayerWeapons>();
		var enemy = Obj("Enemy");
		enemy.tag = "Flesh";
		enemy.AddComponent<Collider>();
		enemy.transform.position = new Vector3(0, 0, 10);
		var camera = MainCamera();
		camera.AddComponent<TouchInput>();
		var look = camera.AddComponent<camera_lockat>();
		look.cameramove = camera.transform;
		look.camerapoint = enemy.transform;
		var box = Obj("WeaponBox");
		var equip = Button<sceneEquipButton>("EquipButton", box);
		equip.InputComponent = input;
		equip.PW = weapons;
		var close = Button<closeButton>("CloseButton", box);
		close.extrastuff = Obj("HUD", false);
		close.playerobj = player;
		close.weaponcamera = Obj("WeaponCamera", false);
		var timer = Script<menutimer>("Timer");
		timer.level_Time = 5;
		timer.itwencamera = Obj("IntroCamera");
		timer.playermenucamera = Obj("PlayerMenuCamera");
		Script<BlinkingMark>("Mark");
	}

	static GameObject Obj(string name, bool show = true, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(show);
		return go;
	}

	static GameObject MainCamera()
	{
		var camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>An object with its script. Clips and textures are placeholders named after their
	/// fields; a script with a clip gets an AudioSource to play it.</summary>
	static T Script<T>(string name, bool show = true, GameObject parent = null) where T : MonoBehaviour, new()
	{
		var go = Obj(name, show, parent);
		var script = go.AddComponent<T>();
		foreach (var f in typeof(T).GetFields())
		{
			if (f.FieldType == typeof(AudioClip))
			{
				f.SetValue(script, new AudioClip { name = f.Name });
				if (go.GetComponent<AudioSource>() == null) go.AddComponent<AudioSource>();
			}
			else if (typeof(Texture).IsAssignableFrom(f.FieldType))
				f.SetValue(script, new Texture2D { name = f.Name });
		}
		return script;
	}

	/// <summary>A GUI button: its script on an object with a GUITexture.</summary>
	static T Button<T>(string name, GameObject parent = null) where T : MonoBehaviour, new()
	{
		var script = Script<T>(name, true, parent);
		script.gameObject.AddComponent<GUITexture>();
		return script;
	}
}
