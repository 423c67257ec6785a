// GameManager in the scene that examples/Play builds, run by the stand-in engine's frames and GUI passes.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

// the engine's state is static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameManagerTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this resets the static state the tests share;
	/// scene values such as Time.timeScale, kills and health are left for Start, which the first
	/// theory shows resets them.
	/// </summary>
	public GameManagerTests()
	{
		Engine.buildScene = Program.Scene;
		PlayerPrefs.DeleteAll();
		FPSInputController.Mooseattack = false;
		Console.SetError(TextWriter.Null);
	}

	static GameManager Load(int level)
	{
		Engine.LoadLevel(level);
		return (GameManager)Engine.script;
	}

	// one GUI pass, with a click if given; returns the lines drawn
	static string Show(float? x = null, float? y = null)
	{
		// GUI controls write their lines to Console.Out, so the pass is captured; a click that
		// loads a level also captures the "level N" line that Scene prints.
		var screen = new StringWriter();
		var console = Console.Out;
		Console.SetOut(screen);
		Engine.GUIPass(x, y);
		Console.SetOut(console);
		return screen.ToString();
	}

	static int Count(string drawn, string style)
	{
		// Trim drops a trailing '\r', and Distinct counts identical Box lines once. Matching the
		// whole style name keeps "customStyles[2]" from matching "customStyles[12]".
		return drawn.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Box") && l.EndsWith(style)).Distinct().Count();
	}

	[Theory]
	[InlineData(2, 25, -5)]
	[InlineData(3, 15, 100)]
	[InlineData(4, 70, -5)]
	[InlineData(5, 55, 1000)]
	[InlineData(6, 90, -5)]
	[InlineData(7, 0, 1000)]
	[InlineData(8, 35, -5)]
	[InlineData(10, 35, 1000)]
	public void StartResetsTheRunAndSetsTheLevel(int level, float timer, float health)
	{
		// These values are set before loading so that the assertions below can only pass if Start
		// resets each of them.
		GameManager.enemylengthh = 5;
		GameManager.PlayerHealth = -5;
		GameManager.isPause = true;
		Time.timeScale = 0;
		PlayerPrefs.SetInt("Clear", 1);
		var game = Load(level);
		Assert.Equal((1f, 0, false, 0), (Time.timeScale, PlayerPrefs.GetInt("Clear"), GameManager.isPause, GameManager.enemylengthh));
		Assert.True(game.player.activeSelf && !game.DeathCam.activeSelf);
		Assert.Equal((timer, health), (game.myTimer, GameManager.PlayerHealth));
	}

	[Theory]
	[InlineData(2, 2, "LevelSel2", 2)]
	[InlineData(3, 3, "LevelSel3", 3)]
	[InlineData(4, 2, "LevelSel4", 4)]
	[InlineData(5, 4, "LevelSel5", 5)]
	[InlineData(6, 10, "LevelSel6", 6)]
	[InlineData(7, 4, "LevelSel8", 8)]
	[InlineData(8, 3, "LevelSel8", 0)]
	[InlineData(10, 4, "LevelSel7", 7)]
	public void WinUnlocksAndClearsTwoSecondsLater(int level, int kills, string key, int value)
	{
		var game = Load(level);
		GameManager.enemylengthh = kills;
		// level 4 is won when its clock runs out with fewer than 3 kills
		if (level == 4) game.myTimer = 0.01f;
		// Wait rounds seconds / 0.02 to frames: 1.9 s gives 95 frames and the next 0.2 s gives 10.
		// Together they show the clear appears between 1.9 and 2.1 s after the win.
		Wait(1.9f);
		Assert.Equal(value, PlayerPrefs.GetInt(key));
		Assert.DoesNotContain("Level Clear", Show());
		Wait(0.2f);
		Assert.Contains("\"Level Clear\"", Show());
		// After the clear the clock must stand still, so one more second of frames leaves myTimer
		// unchanged.
		var clock = game.myTimer;
		Wait(1);
		Assert.Equal(clock, game.myTimer);
	}

	[Theory]
	[InlineData(2, true, 25)]
	[InlineData(3, false, 15)]
	[InlineData(5, true, 55)]
	[InlineData(6, false, 90)]
	[InlineData(8, false, 35)]
	[InlineData(10, false, 35)]
	public void LevelIsLostWhenTheClockRunsOut(int level, bool attack, float seconds)
	{
		var game = Load(level);
		FPSInputController.Mooseattack = attack;
		// 24.9 s for level 2 is 1245 frames, so the player must still be active 0.1 s before the
		// clock ends and inactive 0.1 s after.
		Wait(seconds - 0.1f);
		Assert.True(game.player.activeSelf);
		Wait(0.2f);
		Assert.False(game.player.activeSelf);
		Assert.Contains("\"GameOver\"", Show());
		// level 2 does not write it
		Assert.Equal(level == 2 ? 0 : 1, PlayerPrefs.GetInt("GameOver"));
	}

	[Theory]
	[InlineData(3, 0, 0)]
	[InlineData(5, 0, 2)]
	[InlineData(7, 0, 0)]
	[InlineData(10, 0, 0)]
	[InlineData(4, 3, 0)]
	public void LevelIsLostOnNoHealthOrOnLevel4sThirdKill(int level, int kills, float delay)
	{
		var game = Load(level);
		// Level 4 gets full health, so only its third kill can end it.
		GameManager.PlayerHealth = level == 4 ? 100 : 0;
		GameManager.enemylengthh = kills;
		// Level 5 with no health is lost only after 2 s, so the player is checked 0.1 s before
		// that. The other levels are lost within 0.2 s.
		if (delay > 0) {
			Wait(delay - 0.1f);
			Assert.True(game.player.activeSelf);
		}
		Wait(0.2f);
		Assert.Contains("\"GameOver\"", Show());
	}

	[Theory]
	[InlineData(2, false, 0, false)]
	[InlineData(2, true, 0, true)]
	[InlineData(3, true, 0, false)]
	[InlineData(3, false, 0, true)]
	[InlineData(5, false, 0, false)]
	[InlineData(5, true, 3, true)]
	[InlineData(5, true, 4, false)]
	[InlineData(7, true, 0, false)]
	public void ClockRunsOnlyWhenTheLevelSaysSo(int level, bool attack, int kills, bool runs)
	{
		var game = Load(level);
		FPSInputController.Mooseattack = attack;
		GameManager.enemylengthh = kills;
		var start = game.myTimer;
		Wait(1);
		// The clock counts down, so a lower myTimer after one second of frames means it ran.
		Assert.Equal(runs, game.myTimer < start);
		Assert.True(game.player.activeSelf);
	}

	[Fact]
	public void HudShowsTimerKillsAndPauseButton()
	{
		Load(6);
		GameManager.enemylengthh = 3;
		Wait(0.02f);
		var hud = Show();
		Assert.Contains("Box (947, 14, 320, 58) customStyles[1]", hud);
		Assert.Contains("\"01:30:00\" customStyles[4] size 58", hud);
		Assert.Contains("\"Kills =\" customStyles[6] size 44", hud);
		Assert.Contains("\"3\" customStyles[6] size 44", hud);
		Assert.Contains("Button (13, 14, 90, 72) customStyles[31]", hud);
	}

	[Theory]
	[InlineData(2, true, true, false)]
	[InlineData(3, false, false, true)]
	[InlineData(4, true, false, false)]
	[InlineData(5, false, false, true)]
	[InlineData(6, true, true, false)]
	[InlineData(7, false, false, true)]
	[InlineData(8, false, true, false)]
	[InlineData(10, false, false, true)]
	public void HudPartsFollowTheLevel(int level, bool timer, bool kills, bool health)
	{
		Load(level);
		FPSInputController.Mooseattack = true;
		Wait(0.02f);
		var hud = Show();
		Assert.Equal((timer, kills, health), (hud.Contains("customStyles[1]"), hud.Contains("Kills ="), hud.Contains("customStyles[3]")));
	}

	[Fact]
	public void TimerReadsMinutesSecondsHundredthsOnceItHasCounted()
	{
		Load(2);
		Wait(1);
		// With no moose attack, level 2's clock does not run, so no timer box is drawn.
		Assert.DoesNotContain("customStyles[1]", Show());
		// 75.37 s reads as 1 minute, 15 seconds and 37 hundredths.
		Load(4).myTimer = 75.37f;
		Wait(0.02f);
		Assert.Contains("\"01:15:37\"", Show());
	}

	[Theory]
	[InlineData(3, 65, 4)]
	[InlineData(3, 90, 6)]
	[InlineData(3, 9, 0)]
	[InlineData(5, 650, 4)]
	[InlineData(7, 650, 4)]
	[InlineData(10, 650, 4)]
	public void HealthBarShowsTheHighestThresholdReached(int level, float health, int segments)
	{
		Load(level);
		GameManager.PlayerHealth = health;
		Assert.Equal(segments, Count(Show(), "customStyles[2]"));
	}

	[Theory]
	[InlineData(0, 3)]
	[InlineData(1, 2)]
	[InlineData(2, 1)]
	public void Level4ShowsTheMooseStillAllowed(int kills, int boxes)
	{
		Load(4);
		GameManager.enemylengthh = kills;
		// Level 4 draws one box for each kill still allowed: 3 minus the kills, so 2 kills leave 1
		// box.
		Assert.Equal(boxes, Count(Show(), "customStyles[5]"));
	}

	[Fact]
	public void PauseHoldsTheClockAndAPendingClearUntilResumed()
	{
		var game = Load(6);
		GameManager.enemylengthh = 10;
		Wait(0.02f);
		// The click at 50, 50 falls inside the pause button's rect (13, 14, 90, 72), which spans x
		// 13 to 103 and y 14 to 86.
		Assert.Contains("\"Game Paused\"", Show(50, 50));
		Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
		var clock = game.myTimer;
		// Invoke deadlines count scaled Time.time, which Frame advances by real seconds times
		// timeScale. Five seconds of paused frames therefore must not move the clock or fire the
		// pending clear.
		Wait(5);
		Assert.Equal(clock, game.myTimer);
		Assert.DoesNotContain("Level Clear", Show());
		Show(500, 300);
		Wait(2.1f);
		Assert.Contains("\"Level Clear\"", Show());
	}

	[Fact]
	public void LevelClearIsRecordedOnceAndSwitchesToDeathCam()
	{
		MenuSnow.level = false;
		var game = Load(8);
		GameManager.enemylengthh = 3;
		Wait(2.1f);
		Assert.Equal((1, 1, true), (PlayerPrefs.GetInt("LevelClear"), PlayerPrefs.GetInt("Clear"), MenuSnow.level));
		Assert.True(!game.player.activeSelf && game.DeathCam.activeSelf);
		Assert.Contains("\"Level Clear\" customStyles[45] size 80", Show());
		// Clearing the prefs and running more frames shows that LevelClear is written only once,
		// while Clear is written again.
		PlayerPrefs.DeleteAll();
		Wait(0.1f);
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("LevelClear"), PlayerPrefs.GetInt("Clear")));
	}

	[Fact]
	public void GameOverIsRecordedOnceAndSwitchesToDeathCam()
	{
		var game = Load(6);
		game.myTimer = 0.01f;
		Wait(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.True(!game.player.activeSelf && game.DeathCam.activeSelf);
		Assert.Contains("\"GameOver\" customStyles[45] size 80", Show());
		PlayerPrefs.DeleteAll();
		// GameOver is not written again after the prefs are cleared.
		Wait(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("GameOver"));
	}

	[Theory]
	[InlineData("pause", 400, 6)]
	[InlineData("pause", 520, 1)]
	[InlineData("clear", 300, 1)]
	[InlineData("clear", 400, 1)]
	[InlineData("over", 300, 6)]
	[InlineData("over", 400, 1)]
	public void EndScreenButtonsLoadTheirLevel(string screen, float y, int level)
	{
		var game = Load(6);
		if (screen == "pause") Show(50, 50);
		if (screen == "clear") GameManager.enemylengthh = 10;
		if (screen == "over") game.myTimer = 0.01f;
		Wait(2.1f);
		// The button only asks for a level. Engine loads it when the GUI pass ends, so loadedLevel
		// has changed by the time Show returns, and level 1 leaves Engine.script null.
		Show(500, y);
		Assert.Equal(level, Application.loadedLevel);
		// Scene builds a new GameManager on each load, so a different script proves a real load
		// happened.
		Assert.NotSame(game, Engine.script);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AjaReloadsTheLevel()
	{
		var game = Load(8);
		Wait(1);
		// Send runs the method and then ends the frame, which loads the requested level. The new
		// script's Start puts the clock back to level 8's 35 seconds.
		Engine.Send("aja");
		Assert.Equal(8, Application.loadedLevel);
		Assert.NotSame(game, Engine.script);
		Assert.Equal(35, ((GameManager)Engine.script).myTimer);
	}
}
