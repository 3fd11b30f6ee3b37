// The start: loads the level and runs GameManager one frame after each typed command, handing in the
// player's input and the calls of the game's other scripts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Loads the level once, then reads commands until input ends. Each line runs its frames and
	/// then prints the state. A command that fails to parse runs no frame at all. The loop ends
	/// early only when a frame has asked for level 0.
	/// </summary>
	public static void Main()
	{
		Level.Load();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// An empty line gives an empty array, so words[0] throws inside Command and the line
			// is reported as not a command.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1;
			try
			{
				// Bad numbers, missing words and unknown names all land in the catch below and
				// skip the line. A TargetInvocationException is the exception, left uncaught on
				// purpose: it is what a GameManager method run by "call" throws, and it ends the
				// program.
				frames = Command(words);
			}
			catch (Exception error) when (!(error is TargetInvocationException))
			{
				Console.WriteLine("not a command: " + line);
				continue;
			}
			// "frames 0" or a negative count runs no frame but still prints the state.
			for (int i = 0; i < frames; i++)
			{
				Level.Frame();
			}
			Print();
			// Frame resets levelAsked to -1 at the start of each frame, so this sees only what the
			// last frame asked for. Level 0 is never reloaded by Frame, so the run stops here.
			if (Application.levelAsked == 0)
			{
				Console.WriteLine("level 0 (the menu) asked for; it is not part of this project");
				return;
			}
		}
	}

	/// <summary>Hands in one command; returns how many frames to run.</summary>
	private static int Command(string[] words)
	{
		// The invariant culture makes "1.5" parse the same whatever the machine's locale.
		float At(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words[0])
		{
			case "frames":
				return int.Parse(words[1]);
			case "tap":
				// Touches last one frame, because Frame clears them after OnGUI.
				Input.touches = new[] { new Touch { position = new Vector2(At(1), At(2)), phase = TouchPhase.Ended } };
				return 1;
			case "click":
				GUI.click = new Vector2(At(1), At(2));
				return 1;
			// "key" with any other word matches no case and reaches the throw.
			case "key" when words[1] == "escape":
				Input.keysDown.Add(KeyCode.Escape);
				return 1;
			case "place":
				Level.Place(words[1], new Vector3(At(2), At(3), At(4)));
				return 1;
			case "vehicle":
				Level.game.vehicle.position = new Vector3(At(1), At(2), At(3));
				return 1;
			case "pref":
				// "pref levelno 1" stores an int, while "pref SoundOn True" stores a string.
				// GetInt and GetString each read only their own kind.
				if (int.TryParse(words[2], out int number))
				{
					PlayerPrefs.SetInt(words[1], number);
				}
				else
				{
					PlayerPrefs.SetString(words[1], words[2]);
				}
				return 1;
			case "set":
				// Only public static fields of GameManager can be set. "set MAX_HEALTH 0" becomes
				// a float through ChangeType. An unknown name gives a null field, and the
				// resulting NullReferenceException is caught as not a command.
				FieldInfo field = typeof(GameManager).GetField(words[1], BindingFlags.Public | BindingFlags.Static);
				field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
				return 1;
			case "call":
				// Runs a public parameterless method on the current GameManager. Level.game
				// changes whenever a level is loaded anew.
				typeof(GameManager).GetMethod(words[1], Type.EmptyTypes).Invoke(Level.game, null);
				return 1;
		}
		throw new ArgumentException("unknown");
	}

	/// <summary>
	/// Sounds and the activity indicator are cleared after printing, so each report shows only what
	/// happened since the last one.
	/// </summary>
	private static void Print()
	{
		GameManager game = Level.game;
		Console.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " scale " + Time.timeScale + " | fov " + Camera.main.fieldOfView
			+ " | flash " + (game.muzzleFlash_1.enabled ? "on" : "off") + " | heli audio " + (game.heliAudio.isPlaying ? "on" : "off")
			+ " | gun " + (game.GunMachine.animation.playing ?? "still") + " | smoke " + (game.smokeEffect.activeSelf ? "on" : "off")
			+ " | score " + GameManager.score + " kills " + GameManager.enemycounter + " health " + GameManager.MAX_HEALTH + " best " + PlayerPrefs.GetInt("bestScore") + " | banner \"" + game.texting.text + "\"");
		Console.WriteLine("  drawn: " + string.Join(" | ", GUI.drawn.Select(drawn => drawn.what)));
		if (AudioSource.played.Count > 0)
		{
			Console.WriteLine("  sounds: " + string.Join(", ", AudioSource.played));
		}
		if (Handheld.indicatorShown.HasValue)
		{
			Console.WriteLine("  activity indicator: " + Handheld.indicatorShown);
		}
		if (Application.levelAsked > 0)
		{
			// levelAsked above 0 here means the last frame already reloaded the level, with a new
			// GameManager.
			Console.WriteLine("  level " + Application.levelAsked + " loaded anew");
		}
		AudioSource.played.Clear();
		Handheld.indicatorShown = null;
	}
}
