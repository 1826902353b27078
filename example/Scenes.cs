// The scenes, built in code: scene 0 boots, scene 1 is the menu, scenes 2 to 31 are the levels (the same small
// board; 2 to 5 are tutorials 1 to 4). Art is a blank placeholder named after the field that holds it.
using UnityEngine;

public static class Scenes
{
	public static void Build(int index, bool demo)
	{
		if (index == 0)
		{
			Make("QuickLoad", Vector3.zero).AddComponent<QuickLoad>();
			GameObject music = Make("Music", Vector3.zero);
			music.AddComponent<AudioSource>();
			music.AddComponent<Music>();
		}
		else if (index == 1 && demo)
		{
			GameMenu menu = Make("Menu", Vector3.zero).AddComponent<GameMenu>();
			menu.newSkin = Art<GUISkin>("newSkin");
			menu.Title = Art<Texture2D>("Title");
			menu.Logo = Art<Texture2D>("Logo");
			menu.Lock = Art<Texture2D>("Lock");
			menu.Complete = Art<Texture2D>("Complete");
			menu.CompleteTexture = Art<Texture2D>("CompleteTexture");
			menu.Locked = Art<Texture2D>("Locked");
		}
		else if (index == 1)
		{
			MainMenuGUI menu = Make("Menu", Vector3.zero).AddComponent<MainMenuGUI>();
			menu.newSkin = Art<GUISkin>("newSkin");
			menu.Title = Art<Texture2D>("Title");
			menu.Logo = Art<Texture2D>("Logo");
			menu.Lock = Art<Texture2D>("Lock");
			menu.EasyTexture = Art<Texture2D>("EasyTexture");
			menu.MediumTexture = Art<Texture2D>("MediumTexture");
			menu.HardTexture = Art<Texture2D>("HardTexture");
			menu.Complete = Art<Texture2D>("Complete");
			menu.CompleteTexture = Art<Texture2D>("CompleteTexture");
			menu.Locked = Art<Texture2D>("Locked");
		}
		else if (index >= 2 && index <= 31)
		{
			Level(index - 1, index <= 5);
		}
	}

	static void Level(int level, bool tutorial)
	{
		Make("Enterance", new Vector3(0f, 1f, 0f));

		GameObject part = Make("Part", new Vector3(0f, 2f, 0f), "Part");
		Box(part, Vector3.zero, new Vector3(0.8f, 0.8f, 0.8f));
		PushStart push = part.AddComponent<PushStart>();
		push.Front = Side(part, "Front Side", new Vector3(0.45f, 0f, 0f));
		push.Back = Side(part, "Back Side", new Vector3(-0.45f, 0f, 0f));
		push.Left = Side(part, "Left Side", new Vector3(0f, 0f, 0.45f));
		push.Right = Side(part, "Right Side", new Vector3(0f, 0f, -0.45f));
		GameObject sparks = Make("Sparks", Vector3.zero);
		Engine.MakeAsset(sparks);
		push.Sparks = sparks.transform;
		part.SetActive(false);

		GameObject manager = Make("Manager", Vector3.zero);
		PistonMenu menu = manager.AddComponent<PistonMenu>();
		menu.newSkin = Art<GUISkin>("newSkin");
		menu.SelectedTexture = Art<Texture2D>("SelectedTexture");
		menu.LeftArrow = Art<Texture2D>("LeftArrow");
		menu.RightArrow = Art<Texture2D>("RightArrow");
		menu.FrontArrow = Art<Texture2D>("FrontArrow");
		menu.BackArrow = Art<Texture2D>("BackArrow");
		menu.Part = part;
		menu.Level = level;
		menu.LevelName = "The Board";
		menu.Tutorial = tutorial;
		menu.AutoLimit = 2;
		menu.RepeaterLimit = 2;
		menu.SelfLimit = 1;
		menu.MagneticLimit = 1;

		LevelResultGui result = Make("Result", Vector3.zero).AddComponent<LevelResultGui>();
		result.newSkin = Art<GUISkin>("newSkin");
		result.Manager = manager;

		GameObject sound = Make("SoundFX", Vector3.zero);
		sound.AddComponent<AudioSource>();
		SoundFX fx = sound.AddComponent<SoundFX>();
		fx.PartHitSound = Art<AudioClip>("PartHitSound");
		fx.PlacePistonSound = Art<AudioClip>("PlacePistonSound");
		fx.WinSound = Art<AudioClip>("WinSound");

		if (tutorial)
		{
			Tutorial guide = Make("Tutorial", Vector3.zero).AddComponent<Tutorial>();
			guide.Skin = Art<GUISkin>("Skin");
			guide.TutorialStage = level;
		}

		Material yellow = Art<Material>("Yellow");
		Material red = Art<Material>("Red");
		Material green = Art<Material>("Green");
		Transform auto = Piston("Auto Piston", "Auto Piston", true, false, false, yellow, red, green);
		Transform repeater = Piston("Repeater Piston", "RepeaterPiston", false, true, false, yellow, red, green);
		Transform single = Piston("Self-Destruct Piston", "Self-Destruct Piston", true, false, true, yellow, red, green);
		Transform magnetF = Piston("Magnet Piston F", "Magnetic Piston", false, false, false, yellow, red, green);
		Transform magnetB = Piston("Magnet Piston B", "Magnetic Piston", false, false, false, yellow, red, green);
		Transform magnetR = Piston("Magnet Piston R", "Magnetic Piston", false, false, false, yellow, red, green);
		Transform magnetL = Piston("Magnet Piston L", "Magnetic Piston", false, false, false, yellow, red, green);
		Material hover = Art<Material>("Hover");
		Material click = Art<Material>("Click");
		Material normal = Art<Material>("Normal");
		Material notAllowed = Art<Material>("NotAllowed");
		Material white = Art<Material>("White");
		foreach (Vector3 at in new[] { new Vector3(1f, 0f, 0f), new Vector3(0f, 0f, 1f), new Vector3(0f, 0f, -1f), new Vector3(2f, 0f, 0f) })
		{
			GameObject tile = Make("Tile", at);
			Box(tile, Vector3.zero, new Vector3(1f, 1f, 1f));
			tile.AddComponent<Renderer>().material = normal;
			Placement place = tile.AddComponent<Placement>();
			place.Hover = hover;
			place.Click = click;
			place.Normal = normal;
			place.NotAllowed = notAllowed;
			place.White = white;
			place.AutoPiston = auto;
			place.RepeaterPiston = repeater;
			place.SelfDestructPiston = single;
			place.MagnetPistonF = magnetF;
			place.MagnetPistonB = magnetB;
			place.MagnetPistonR = magnetR;
			place.MagnetPistonL = magnetL;
			place.AllowM = at.x != 2f;
		}

		Marker("Changer", new Vector3(-2f, 2f, 0f), new Vector3(1f, 1f, 1f));
		Marker("ChangeBack", new Vector3(-4f, 2f, 0f), new Vector3(1f, 1f, 1f));
		Marker("Front", new Vector3(-6f, 2f, 0f), new Vector3(0.2f, 1f, 0.2f));
		Marker("Exit", new Vector3(-6f, 2f, -3f), new Vector3(2f, 1f, 1f));
		Marker("Outline", new Vector3(3f, 2f, 0f), new Vector3(1f, 1f, 1f));
		Marker("Outline", new Vector3(0f, 2f, 3f), new Vector3(1f, 1f, 1f));
		Marker("Outline", new Vector3(0f, 2f, -3f), new Vector3(1f, 1f, 1f));
		GameObject portal = Marker("Portal1", new Vector3(2f, 2f, 1f), new Vector3(1f, 1f, 1f));
		portal.AddComponent<AudioSource>();
		portal.AddComponent<PistonRemove>().PopSound = Art<AudioClip>("PopSound");
	}

	/// <summary>The piston faces -x in its own axes; its head and shaft's collider is the cell in front.</summary>
	static Transform Piston(string name, string tag, bool auto, bool repeater, bool selfDestruct, Material yellow, Material red, Material green)
	{
		GameObject root = Make(name, Vector3.zero, tag);
		Box(root, new Vector3(0f, -0.75f, 0f), new Vector3(0.9f, 2.4f, 0.9f));
		root.AddComponent<AudioSource>();
		if (selfDestruct) root.AddComponent<SelfDestruct>();
		root.AddComponent<PistonRemove>().PopSound = Art<AudioClip>("PopSound");
		GameObject shaft = Make("Head and Shaft", Vector3.zero, "Piston Head and Shaft", root);
		Box(shaft, new Vector3(-1f, 0f, 0f), new Vector3(1f, 1f, 1f));
		GameObject head = Make("Head", new Vector3(-0.4f, 0f, 0f), "Piston Head", shaft);
		Box(head, Vector3.zero, new Vector3(0.2f, 0.6f, 0.6f));
		head.AddComponent<Renderer>();
		PushAnimate animate = shaft.AddComponent<PushAnimate>();
		animate.AutoPiston = auto;
		animate.RepeaterPiston = repeater;
		animate.PistonHead = head.transform;
		animate.Yellow = yellow;
		animate.Red = red;
		animate.Green = green;
		Animation clip = shaft.AddComponent<Animation>();
		clip.clipName = "Piston (Extending and Retracting)";
		clip.length = 0.5f;
		clip.target = head.transform;
		clip.extend = new Vector3(-0.5f, 0f, 0f);
		Engine.MakeAsset(root);
		return root.transform;
	}

	static Transform Side(GameObject part, string tag, Vector3 at)
	{
		GameObject side = Make(tag, at, tag, part);
		Box(side, Vector3.zero, at.x != 0f ? new Vector3(0.1f, 0.6f, 0.6f) : new Vector3(0.6f, 0.6f, 0.1f));
		side.AddComponent<Push>();
		return side.transform;
	}

	static GameObject Marker(string tag, Vector3 at, Vector3 size)
	{
		GameObject marker = Make(tag, at, tag);
		Box(marker, Vector3.zero, size);
		return marker;
	}

	static GameObject Make(string name, Vector3 at, string tag = "Untagged", GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = at;
		return go;
	}

	static void Box(GameObject go, Vector3 center, Vector3 size)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
	}

	static T Art<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}
}
