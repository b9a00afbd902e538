// The start of the game: plays the Unity player's part. It loads a scene, then runs 0.02 s frames
// from the commands typed on standard input, one a line, and prints what they show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public const float Step = 0.02f;

	static Host()
	{
		Scenes.Register();
	}

	public static void Main(string[] args)
	{
		Console.WriteLine(Start(args.Length > 0 ? args[0] : "0"));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Console.WriteLine(Do(line));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	/// <summary>Loads a scene by index or name (at the end of a frame) and runs its first frame.</summary>
	public static string Start(string scene)
	{
		if (int.TryParse(scene, out int index))
		{
			Application.LoadLevel(index);
		}
		else
		{
			Application.LoadLevel(scene);
		}
		Engine.Frame(Step);
		Engine.Frame(Step);
		return Labels();
	}

	/// <summary>Runs one command: click X Y [FRAMES], tap X Y, drag DX, key NAME [FRAMES], hit A B, move NAME X Y,
	/// show NAME or wait SECONDS.</summary>
	public static string Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length > 0 ? w[0] : "")
		{
			case "":
				return "";
			case "click":
				Input.mousePosition = new Vector3(F(w[1]), F(w[2]), 0);
				Input.mouseHeld = Input.mouseDown = true;
				for (int i = 0; i < (w.Length > 3 ? int.Parse(w[3]) : 1); i++)
				{
					Engine.Frame(Step);
					Input.mouseDown = false;
				}
				Input.mouseHeld = false;
				break;
			case "tap":
			case "drag":
				Touch touch = w[0] == "tap"
					? new Touch { phase = TouchPhase.Began, position = new Vector2(F(w[1]), F(w[2])) }
					: new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(F(w[1]), 0) };
				Input.touches = new[] { touch };
				Engine.Frame(Step);
				Input.touches = new Touch[0];
				break;
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(w[1]);
				Input.held.Add(key);
				Input.down.Add(key);
				for (int i = 0; i < (w.Length > 2 ? int.Parse(w[2]) : 1); i++)
				{
					Engine.Frame(Step);
					Input.down.Clear();
				}
				Input.held.Clear();
				break;
			case "hit":
				GameObject a = Find(w[1]);
				GameObject b = Find(w[2]);
				a.SendMessage("OnCollisionEnter", new Collision(b));
				b.SendMessage("OnCollisionEnter", new Collision(a));
				Engine.Frame(Step);
				break;
			case "move":
				Transform t = Find(w[1]).transform;
				t.position = new Vector3(F(w[2]), F(w[3]), t.position.z);
				Engine.Frame(Step);
				break;
			case "show":
				GameObject g = Find(w[1]);
				return g.name + " position " + g.transform.position + " velocity " + g.rigidbody?.velocity
					+ " scale " + g.transform.localScale + " renders " + g.renderer?.enabled;
			case "wait":
				for (int i = 0; i < Math.Round(F(w[1]) / Step); i++)
				{
					Engine.Frame(Step);
				}
				break;
			default:
				return "unknown command: " + w[0];
		}
		return Labels();
	}

	/// <summary>The loaded scene's name and the text of every TextMesh.</summary>
	public static string Labels() => Application.loadedLevelName + ": "
		+ string.Join(" | ", Engine.Objects.Select(g => g.GetComponent<TextMesh>()).Where(m => m != null).Select(m => m.text));

	private static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object " + name);

	private static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);
}
