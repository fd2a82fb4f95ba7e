// The host's part of the engine: starts at MainMenu, then runs one typed command a line until the input
// ends or a script quits. Player prefs are kept in playerprefs.txt in the working directory.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game from standard input: after loading saved prefs and the levels it loads MainMenu,
/// then hands each line to Do until input ends or a script quits. Commands that feed input or send
/// a message run one Application.Step afterwards, and Step clears the input, so a key or press is
/// seen for that frame alone.
/// </summary>
public static class Program
{
	public static void Main()
	{
		PlayerPrefs.KeepIn("playerprefs.txt");
		Levels.Register();
		Application.Load("MainMenu");
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine()) != null)
		{
			// Missing arguments, non-numbers, unknown key names and unknown objects end the
			// command with a message; any other exception ends the program.
			try
			{
				Do(line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad command: " + e.Message);
			}
		}
	}

	public static void Do(string line)
	{
		// A blank line gives an empty array, so FirstOrDefault is null and nothing happens.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (a.FirstOrDefault())
		{
			case null:
				break;
			case "frames":
				for (int n = int.Parse(a[1]); n > 0 && !Application.quitCalled; n--) Application.Step();
				break;
			case "key":
				Input.pressed = Enum.Parse<KeyCode>(a[1]);
				Application.Step();
				break;
			case "down":
			case "up":
				Input.mousePosition = new Vector3(int.Parse(a[1]), int.Parse(a[2]), 0);
				Input.buttonDown = a[0] == "down";
				Input.buttonUp = a[0] == "up";
				Application.Step();
				break;
			case "click":
				GameObject target = GameObject.Find(a[1]);
				if (target == null) throw new ArgumentException("no active object " + a[1]);
				// RequireReceiver only prints an error when no component has the method.
				target.SendMessage(a[2], SendMessageOptions.RequireReceiver);
				Application.Step();
				break;
			case "load":
				Application.Load(a[1]);
				break;
			case "show":
				Console.WriteLine(FormattableString.Invariant($"level {Application.loadedLevelName}, time {Time.time:0.00}"));
				foreach (GameObject g in Application.objects.Where(g => g.activeInHierarchy))
				{
					string text = g.GetComponent<Text>()?.text ?? g.GetComponent<TextMesh>()?.text;
					string clip = g.GetComponent<Animation>()?.clip;
					Console.WriteLine("  " + g.name + " " + g.transform.position + (text == null ? "" : " text \"" + text + "\"") + (clip == null ? "" : " clip " + clip));
				}
				break;
			default:
				Console.WriteLine("commands: frames N, key NAME, down X Y, up X Y, click OBJECT METHOD, load LEVEL, show");
				break;
		}
	}
}
