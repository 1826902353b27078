// The scenes, built in code: scene 0 boots, scene 1 is the menu, scenes 2 to 31 are the levels (the same small
// board; 2 to 5 are tutorials 1 to 4). Art is a blank placeholder named after the field that holds it.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// Indices outside 0 to 31 build nothing, so after such a load the scene holds only the objects
	/// kept by DontDestroyOnLoad.
	/// </summary>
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
			Art(Make("Menu", Vector3.zero).AddComponent<GameMenu>());
		}
		else if (index == 1)
		{
			Art(Make("Menu", Vector3.zero).AddComponent<MainMenuGUI>());
		}
		else if (index >= 2 && index <= 31)
		{
			// Scene index and level number differ by one: index 2 gives level 1, index 5 gives
			// level 4 (the last tutorial), and index 31 gives level 30.
			Level(index - 1, index <= 5);
		}
	}

	static void Level(int level, bool tutorial)
	{
		Make("Enterance", new Vector3(0f, 1f, 0f));

		GameObject part = Make("Part", new Vector3(0f, 2f, 0f), "Part");
		Box(part, Vector3.zero, new Vector3(0.8f, 0.8f, 0.8f));
		PushStart push = part.AddComponent<PushStart>();
		// Each side sits 0.45 from the centre and its box is 0.1 thick, so it spans 0.4 to 0.5 and
		// lies flush on a face of the 0.8 body box. The sides share the Part's root, so the
		// overlap check never pairs them with the body, and their overlaps with other objects also
		// reach the Part's own scripts.
		push.Front = Side(part, "Front Side", new Vector3(0.45f, 0f, 0f));
		push.Back = Side(part, "Back Side", new Vector3(-0.45f, 0f, 0f));
		push.Left = Side(part, "Left Side", new Vector3(0f, 0f, 0.45f));
		push.Right = Side(part, "Right Side", new Vector3(0f, 0f, -0.45f));
		// Sparks leaves the scene as soon as it is made and is kept only as the transform handed
		// to PushStart.
		GameObject sparks = Make("Sparks", Vector3.zero);
		Engine.MakeAsset(sparks);
		push.Sparks = sparks.transform;
		// Deactivating the Part also deactivates its sides, and while inactive they get no frame
		// messages and take no part in the overlap check.
		part.SetActive(false);

		GameObject manager = Make("Manager", Vector3.zero);
		PistonMenu menu = Art(manager.AddComponent<PistonMenu>());
		menu.Part = part;
		menu.Level = level;
		menu.LevelName = "The Board";
		menu.Tutorial = tutorial;
		menu.AutoLimit = 2;
		menu.RepeaterLimit = 2;
		menu.SelfLimit = 1;
		menu.MagneticLimit = 1;

		// Art returns the script it was given, so Manager can be set in the same statement.
		Art(Make("Result", Vector3.zero).AddComponent<LevelResultGui>()).Manager = manager;

		GameObject sound = Make("SoundFX", Vector3.zero);
		sound.AddComponent<AudioSource>();
		Art(sound.AddComponent<SoundFX>());

		if (tutorial)
		{
			Art(Make("Tutorial", Vector3.zero).AddComponent<Tutorial>()).TutorialStage = level;
		}

		// Each call builds a prefab tree and takes it out of the scene. These seven transforms are
		// shared by every tile below.
		Transform auto = Piston("Auto Piston", "Auto Piston", true, false, false);
		Transform repeater = Piston("Repeater Piston", "RepeaterPiston", false, true, false);
		Transform single = Piston("Self-Destruct Piston", "Self-Destruct Piston", true, false, true);
		// The four magnet pistons differ only by name; all four carry the tag Magnetic Piston.
		Transform magnetF = Piston("Magnet Piston F", "Magnetic Piston", false, false, false);
		Transform magnetB = Piston("Magnet Piston B", "Magnetic Piston", false, false, false);
		Transform magnetR = Piston("Magnet Piston R", "Magnetic Piston", false, false, false);
		Transform magnetL = Piston("Magnet Piston L", "Magnetic Piston", false, false, false);
		// The tiles lie at y 0 and the Part at y 2. The tile boxes span -0.5 to 0.5 and the Part
		// box spans 1.6 to 2.4, so at these heights no tile overlaps the Part.
		foreach (Vector3 at in new[] { new Vector3(1f, 0f, 0f), new Vector3(0f, 0f, 1f), new Vector3(0f, 0f, -1f), new Vector3(2f, 0f, 0f) })
		{
			GameObject tile = Make("Tile", at);
			Box(tile, Vector3.zero, new Vector3(1f, 1f, 1f));
			Placement place = Art(tile.AddComponent<Placement>());
			// Art runs before this line. If Normal is one of the fields it fills, the renderer
			// gets that placeholder rather than null.
			tile.AddComponent<Renderer>().material = place.Normal;
			place.AutoPiston = auto;
			place.RepeaterPiston = repeater;
			place.SelfDestructPiston = single;
			place.MagnetPistonF = magnetF;
			place.MagnetPistonB = magnetB;
			place.MagnetPistonR = magnetR;
			place.MagnetPistonL = magnetL;
			// Only the tile at x 2 gets AllowM set to false.
			place.AllowM = at.x != 2f;
		}

		// Markers sit at the Part's height. Boxes that only touch do not count as overlapping: the
		// Part (size 0.8) and Changer (size 1) at x -2 overlap only once their centres are closer
		// than 0.9 minus 1e-4. Two different markers carry the tag Front.
		Marker("Changer", new Vector3(-2f, 2f, 0f), new Vector3(1f, 1f, 1f));
		Marker("ChangeBack", new Vector3(-4f, 2f, 0f), new Vector3(1f, 1f, 1f));
		Marker("Front", new Vector3(-6f, 2f, 0f), new Vector3(0.2f, 1f, 1f));
		Marker("Exit", new Vector3(-6f, 2f, -3f), new Vector3(2f, 1f, 1f));
		// A loop for a part sent to +z: it comes round and back into the start from -z, so a repeater there meets it twice.
		Marker("Left", new Vector3(0f, 2f, 2f), new Vector3(1f, 1f, 1f));
		Marker("Front", new Vector3(2.5f, 2f, 1.5f), new Vector3(1f, 1f, 1f));
		Marker("Right", new Vector3(2f, 2f, -2f), new Vector3(1f, 1f, 1f));
		Marker("Back", new Vector3(-1.05f, 2f, -1.5f), new Vector3(1f, 1f, 1f));
		Marker("Outline", new Vector3(3f, 2f, 0f), new Vector3(1f, 1f, 1f));
		Marker("Outline", new Vector3(0f, 2f, 3f), new Vector3(1f, 1f, 1f));
		Marker("Outline", new Vector3(0f, 2f, -3f), new Vector3(1f, 1f, 1f));
		// Portal1 stays in the scene, unlike the piston prefabs. Its position rounds to x 2, z 1,
		// so the host's "remove 2 1" reaches it through its PistonRemove.
		GameObject portal = Marker("Portal1", new Vector3(2f, 2f, 1f), new Vector3(1f, 1f, 1f));
		portal.AddComponent<AudioSource>();
		Art(portal.AddComponent<PistonRemove>());
	}

	/// <summary>The piston faces -x in its own axes; its head and shaft's collider is the cell in front.</summary>
	static Transform Piston(string name, string tag, bool auto, bool repeater, bool selfDestruct)
	{
		GameObject root = Make(name, Vector3.zero, tag);
		// Centre -0.75 and height 2.4 make the root's box reach from -1.95 to 0.45 in its own y.
		Box(root, new Vector3(0f, -0.75f, 0f), new Vector3(0.9f, 2.4f, 0.9f));
		root.AddComponent<AudioSource>();
		if (selfDestruct) root.AddComponent<SelfDestruct>();
		Art(root.AddComponent<PistonRemove>());
		GameObject shaft = Make("Head and Shaft", Vector3.zero, "Piston Head and Shaft", root);
		// The shaft's box is centred one unit along -x, a full cell in front of the root. It
		// shares the root's tree, so it is never paired with the root's or the head's box.
		Box(shaft, new Vector3(-1f, 0f, 0f), new Vector3(1f, 1f, 1f));
		GameObject head = Make("Head", new Vector3(-0.4f, 0f, 0f), "Piston Head", shaft);
		Box(head, Vector3.zero, new Vector3(0.2f, 0.6f, 0.6f));
		head.AddComponent<Renderer>();
		PushAnimate animate = Art(shaft.AddComponent<PushAnimate>());
		animate.AutoPiston = auto;
		animate.RepeaterPiston = repeater;
		animate.PistonHead = head.transform;
		// The clip moves the head 0.5 along -x and back over 0.5 seconds. At 0.02 per frame, after
		// 5 frames (0.1 s) f is 0.4 and the head is at -0.4 - 0.5 × 0.4 = -0.6. It is fully out at
		// -0.9 after 0.25 s and back home after 25 frames.
		Animation clip = shaft.AddComponent<Animation>();
		clip.clipName = "Piston (Extending and Retracting)";
		clip.length = 0.5f;
		clip.target = head.transform;
		clip.extend = new Vector3(-0.5f, 0f, 0f);
		// This comes last, after every child exists, so the whole tree leaves the scene together.
		Engine.MakeAsset(root);
		return root.transform;
	}

	static Transform Side(GameObject part, string tag, Vector3 at)
	{
		GameObject side = Make(tag, at, tag, part);
		// Which offset coordinate is nonzero picks the thin axis: front and back sides are thin
		// along x, left and right sides along z.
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
		// Because worldPositionStays is false and localPosition is set next, at is taken relative
		// to the parent when there is one.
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

	/// <summary>Gives each art field (texture, material, sound, skin) a blank placeholder named after the field.</summary>
	static T Art<T>(T script) where T : Component
	{
		// typeof(T) is the type named at the call site, not the runtime type. GetFields with no
		// flags returns only public fields.
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			// Components and GameObjects are skipped, so only asset types such as Material,
			// Texture, AudioClip and GUISkin get placeholders. The GUI and audio code prints an
			// object's name, so the host's screen and log show these field names.
			if (typeof(Object).IsAssignableFrom(field.FieldType) && !typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(GameObject))
			{
				// Activator needs a public parameterless constructor on the field's type.
				Object art = (Object)Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		}
		return script;
	}
}
