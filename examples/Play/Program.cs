// Does the engine's part for GameManager: loads scene LEVEL, then reads one command a line
// (wait, kill, health, attack, show, click, pref, send; see the README).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	// a level's scene, as its inspector sets it up; scene 1, the menu, has no script here
	public static MonoBehaviour Scene(int level)
	{
		Console.WriteLine("level " + level);
		if (level == 1) return null;
		var styles = new GUIStyle[46];
		for (int i = 0; i < styles.Length; i++) styles[i] = new GUIStyle { name = "customStyles[" + i + "]" };
		return new GameManager {
			guiSkin = new GUISkin { customStyles = styles },
			player = new GameObject { name = "player" },
			DeathCam = new GameObject { name = "DeathCam" },
			missioncomplete = new Texture { name = "missioncomplete" },
		};
	}

	// frames of 0.02 s of real time, until the seconds have passed or a scene without a script is loaded
	public static void Wait(float seconds)
	{
		for (int n = (int)Math.Round(seconds / 0.02f); n > 0 && Engine.script != null; n--) Engine.Frame(0.02f);
	}

	public static void Main(string[] args)
	{
		Engine.buildScene = Scene;
		Engine.LoadLevel(int.Parse(args[0]));
		string line;
		while (Engine.script != null && (line = Console.ReadLine()) != null) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float Arg(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
			var game = (GameManager)Engine.script;
			switch (words.Length > 0 ? words[0] : "") {
			case "wait": Wait(Arg(1)); break;
			case "kill": GameManager.enemylengthh++; break;
			case "health": GameManager.PlayerHealth = Arg(1); break;
			case "attack": FPSInputController.Mooseattack = words[1] == "on"; break;
			case "show":
				Engine.GUIPass();
				Console.WriteLine($"player active {game.player.activeSelf}, DeathCam active {game.DeathCam.activeSelf}");
				break;
			case "click": Engine.GUIPass(Arg(1), Arg(2)); break;
			case "pref": Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1])); break;
			case "send": Engine.Send(words[1]); break;
			default: Console.WriteLine("unknown command: " + line); break;
			}
		}
	}
}
