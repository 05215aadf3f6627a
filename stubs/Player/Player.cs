// Stand-in for the Unity player: it lays out the scenes (Scenes.cs), loads scene 0 and plays the
// game from typed commands, one a line, until the end of input or `quit`:
//   wait S            runs S seconds of frames
//   click NAME        clicks the button of the active object NAME during the next frame
//   drag NAME X Y S   presses the mouse on NAME, moves it to the world point X Y, holds it there
//                     for S seconds, then lets go
//   key Escape [S]    presses the key and holds it during one frame, or for S seconds
//   show NAME         prints where NAME stands and what it shows
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	public static void Main ()
	{
		Begin ();
		Run (Console.In);
	}

	/// <summary>
	/// Lays out the scenes and loads scene 0, as the player does at launch.
	/// </summary>
	public static void Begin ()
	{
		Scenes.Register ();
		Engine.Restart (0);
	}

	public static void Run (TextReader commands)
	{
		string line;
		while (!Engine.quit && (line = commands.ReadLine ()) != null)
		{
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			string name = string.Join (" ", words.Skip (1));
			try
			{
				switch (words[0])
				{
				case "quit":
					return;
				case "wait":
					Frames (Number (words[1]), null);
					break;
				case "click":
					Click (name);
					break;
				case "drag":
					Drag (string.Join (" ", words.Skip (1).SkipLast (3)), Number (words[^3]), Number (words[^2]), Number (words[^1]));
					break;
				case "key":
					Key (words[1], words.Length > 2 ? Number (words[2]) : 0);
					break;
				case "show":
					Show (name);
					break;
				default:
					Console.WriteLine ("unknown command " + words[0]);
					break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine ("cannot read " + line);
			}
		}
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Frames (float seconds, Action input)
	{
		for (int i = 0; i < Math.Round (seconds * Engine.framesPerSecond) && !Engine.quit; i++)
			Engine.Frame (input);
	}

	static GameObject Active (string name)
	{
		GameObject found = GameObject.Find (name);
		if (found == null)
			Console.WriteLine ("no active object " + name);
		return found;
	}

	static void Click (string name)
	{
		tk2dButton button = Active (name)?.GetComponent<tk2dButton> ();
		if (button == null)
			return;
		Engine.Frame (() => {
			if (!button.enabled)
				Console.WriteLine (name + " is disabled");
			button.Click ();
		});
	}

	/// <summary>
	/// The mouse messages reach only an object that has a BoxCollider.
	/// </summary>
	static void Drag (string name, float x, float y, float seconds)
	{
		GameObject dragged = Active (name);
		if (dragged == null)
			return;
		Action<string> mouse = message => {
			if (dragged.GetComponent<BoxCollider> () != null)
				dragged.SendMessage (message);
		};
		Vector3 press = Camera.main.WorldToScreenPoint (dragged.transform.position);
		Vector3 hold = Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0));
		Engine.Frame (() => {
			Input.mousePosition = press;
			mouse ("OnMouseDown");
		});
		Frames (seconds, () => {
			Input.mousePosition = hold;
			mouse ("OnMouseDrag");
		});
		Engine.Frame (() => mouse ("OnMouseUp"));
	}

	static void Key (string name, float seconds)
	{
		if (!Enum.TryParse (name, out KeyCode key))
		{
			Console.WriteLine ("unknown key " + name);
			return;
		}
		Engine.Frame (() => Input.down.Add (key));
		Input.down.Clear ();
		Frames (seconds - 1f / Engine.framesPerSecond, null);
	}

	/// <summary>
	/// One line for the active object NAME, else for the first inactive one.
	/// </summary>
	static void Show (string name)
	{
		GameObject shown = GameObject.Find (name) ?? Engine.objects.FirstOrDefault (o => o.name == name);
		if (shown == null)
		{
			Console.WriteLine ("no object " + name);
			return;
		}
		Transform transform = shown.transform;
		string line = name + " pos " + Text (transform.position.x) + " " + Text (transform.position.y) + " rot " + Text (transform.localEulerAngles.z) + " scale " + Text (transform.localScale.x) + " " + Text (transform.localScale.y);
		tk2dSprite sprite = shown.GetComponent<tk2dSprite> ();
		if (sprite != null)
			line += " alpha " + Text (sprite.color.a) + " order " + sprite.SortingOrder + (sprite.Collection == null ? "" : " sprite " + sprite.spriteName);
		Renderer renderer = shown.GetComponent<Renderer> ();
		if (renderer != null)
			line += " order " + renderer.sortingOrder;
		AudioSource audio = shown.GetComponent<AudioSource> ();
		if (audio != null)
			line += " audio " + (audio.isPlaying ? "playing" : "stopped");
		tk2dButton button = shown.GetComponent<tk2dButton> ();
		if (button != null)
			line += " button " + (button.enabled ? "enabled" : "disabled");
		Console.WriteLine (line + (shown.activeInHierarchy ? "" : " inactive"));
	}

	static string Text (float value)
	{
		return (Math.Round (value, 2) + 0.0).ToString ("0.00", CultureInfo.InvariantCulture);
	}
}
