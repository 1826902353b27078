// The host's part: a launch of the game on the stand-in engine. It runs the frames, plays the player's commands
// and prints what the game draws and does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host
{
	/// <summary>A fresh launch: the engine and the scripts' statics start over, as in a new process.</summary>
	public Host(bool demo = false, string prefsPath = null)
	{
		Engine.Reset();
		foreach (Type type in typeof(PistonMenu).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
		}
		if (prefsPath != null) PlayerPrefs.path = prefsPath;
		Engine.SceneBuilder = index => Scenes.Build(index, demo);
	}

	/// <summary>Loads scene 0 and runs the first frames.</summary>
	public string Start()
	{
		Engine.Boot(0);
		Frames(6);
		return Report(new StringBuilder());
	}

	/// <summary>click LABEL, tile X Z, remove X Z, wait SECONDS or objects.</summary>
	public string Run(string command)
	{
		string[] words = command.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : string.Empty;
		StringBuilder output = new StringBuilder("> " + command.Trim() + "\n");
		switch (words[0])
		{
			case "click":
				Control button = Engine.Controls.LastOrDefault(c => c.Kind == "button" && Fold(c.Text) == Fold(rest));
				if (button == null) return output.Append("no button " + rest + "\n").ToString();
				Engine.MouseTarget = null;
				Engine.Click(button.Rect.x + button.Rect.width / 2f, button.Rect.y + button.Rect.height / 2f);
				Frames(6);
				break;
			case "tile":
				if (!Press(At<Placement>(rest), 0)) return output.Append("no tile at " + rest + "\n").ToString();
				break;
			case "remove":
				if (!Press(At<PistonRemove>(rest), 1)) return output.Append("no piston at " + rest + "\n").ToString();
				break;
			case "wait":
				Frames((int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Time.fixedDeltaTime));
				break;
			case "objects":
				foreach (GameObject go in Engine.objects.Where(o => o.activeInHierarchy))
				{
					Renderer r = go.GetComponent<Renderer>();
					output.Append(go.name + " [" + go.tag + "] at " + go.transform.position + (r == null ? string.Empty : " material " + (r.material == null ? "-" : r.material.name)) + "\n");
				}
				return output.ToString();
			default:
				return output.Append("unknown command\n").ToString();
		}
		return Report(output);
	}

	/// <summary>The active object with that component over the tile X Z.</summary>
	static GameObject At<T>(string place) where T : Component
	{
		string[] xz = place.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (xz.Length != 2 || !int.TryParse(xz[0], out int x) || !int.TryParse(xz[1], out int z)) return null;
		return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<T>() != null && Math.Round(o.transform.position.x) == x && Math.Round(o.transform.position.z) == z);
	}

	/// <summary>The mouse goes over the object, and the button is pressed for a frame and released.</summary>
	static bool Press(GameObject target, int button)
	{
		if (target == null) return false;
		Engine.MouseTarget = target;
		Engine.MouseButtons[button] = true;
		Engine.Frame();
		Engine.MouseButtons[button] = false;
		Frames(5);
		return true;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame();
	}

	/// <summary>What happened (a line repeated frame after frame is told once, with its count), then the screen.</summary>
	static string Report(StringBuilder output)
	{
		var lines = Engine.TakeLog();
		for (int i = 0; i < lines.Count; i++)
		{
			int n = 1;
			while (i + 1 < lines.Count && lines[i + 1] == lines[i])
			{
				i++;
				n++;
			}
			output.Append(lines[i] + (n > 1 ? " (x" + n + ")" : string.Empty) + "\n");
		}
		output.Append("-- screen --\n");
		foreach (Control c in Engine.Controls)
		{
			output.Append(c.Kind + (c.Kind == "texture" ? " " + c.Text : " \"" + Fold(c.Text) + "\"") + " " + c.Rect + "\n");
		}
		return output.ToString();
	}

	static string Fold(string text)
	{
		return Regex.Replace(text ?? string.Empty, " +", " ").Trim();
	}
}
