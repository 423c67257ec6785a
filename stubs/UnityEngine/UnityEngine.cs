// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's
// scripts call, and the engine's part that runs a script (Engine), driven by a host program.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Texture : Object {}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
		// whole points, as the GUI lines print them
		public override string ToString() { return $"({Math.Round(x)}, {Math.Round(y)}, {Math.Round(width)}, {Math.Round(height)})"; }
	}

	public class MonoBehaviour : Object
	{
		List<(float time, string method)> invokes = new List<(float, string)>();

		// the engine's log
		public static void print(object message) { Console.Error.WriteLine(message); }

		// calls the method by name, private ones too, as the engine does
		public void SendMessage(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public void Invoke(string methodName, float time) { invokes.Add((Time.time + time, methodName)); }

		// each pending call whose scaled time has come runs once
		internal void RunInvokes()
		{
			var due = invokes.FindAll(i => i.time <= Time.time);
			invokes.RemoveAll(i => i.time <= Time.time);
			foreach (var i in due) SendMessage(i.method);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int? levelAsked;
		// the level is loaded when the frame or GUI pass ends
		public static void LoadLevel(int index) { levelAsked = index; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
		public static void DeleteAll() { ints.Clear(); }
	}

	// draws each control as one line on standard output
	public static class GUI
	{
		internal static (float x, float y)? click;

		public static void Box(Rect position, string text, GUIStyle style) { Console.WriteLine($"Box {position} {style.name}"); }
		public static void Label(Rect position, string text, GUIStyle style) { Console.WriteLine($"Label {position} \"{text}\" {style.name} size {style.fontSize}"); }
		public static void DrawTexture(Rect position, Texture image) { Console.WriteLine($"DrawTexture {position} {image.name}"); }

		// true once, for the first button that holds the pass's click
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Console.WriteLine($"Button {position} {style.name}");
			if (click is not var (x, y) || !position.Contains(x, y)) return false;
			click = null;
			return true;
		}
	}

	// what the engine does between the scripts: level loads, frames and GUI passes
	public static class Engine
	{
		// the scene of a level, as its inspector sets it up; null where no script of this project runs
		public static Func<int, MonoBehaviour> buildScene;
		public static MonoBehaviour script;

		public static void LoadLevel(int level)
		{
			Application.levelAsked = null;
			Application.loadedLevel = level;
			script = buildScene(level);
			script?.SendMessage("Start");
		}

		// one frame of the given real seconds, scaled by timeScale
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			script.SendMessage("Update");
			script.RunInvokes();
			EndOfFrame();
		}

		// one OnGUI pass, with a mouse click at x, y in GUI points if given
		public static void GUIPass(float? x = null, float? y = null)
		{
			GUI.click = x.HasValue ? (x.Value, y.Value) : null;
			script.SendMessage("OnGUI");
			GUI.click = null;
			EndOfFrame();
		}

		// a message from another script or an animation event, during a frame
		public static void Send(string methodName)
		{
			script.SendMessage(methodName);
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			if (Application.levelAsked is int level) LoadLevel(level);
		}
	}
}

namespace UnityEngine.UI
{
	// lets `using UnityEngine.UI;` compile; none of its types is used
	class Placeholder {}
}
