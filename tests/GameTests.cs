/*
 * Runs the built game as a separate dotnet process for each test, feeds it a whole list of
 * commands on standard input, and checks the non-empty lines it prints. Each Play call starts a
 * fresh process, so static state such as Time.time, GameObject.all and GUI.drawn starts anew in
 * every test. Tests pick lines by position or by prefix: each `show` prints a header starting
 * "level ", then a buttons line, then one line per object that starts with its name and a space. A
 * command that quits ends the process, so any later commands print nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// Each test starts the game, types commands into it as a player would and reads what it prints.
public class GameTests
{
	static string[] Play(params string[] commands)
	{
		// Play.dll must sit beside the test assembly. Both standard streams are redirected so the
		// test can type commands and read the replies.
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll"))
		{ RedirectStandardInput = true, RedirectStandardOutput = true };
		using var game = Process.Start(start);
		// The trailing newline lets Program's ReadLine return the last command as a full line.
		game.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input makes ReadLine return null, which ends Program's loop and lets the process
		// exit. Without it, ReadToEnd would wait forever.
		game.StandardInput.Close();
		var output = game.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// Output is read to the end before waiting. Waiting first could stall if the output pipe
		// filled.
		game.WaitForExit();
		return output;
	}

	// The line that `show` number `n` (from 0) printed for the object `name`.
	static string Show(string[] output, int n, string name) =>
		output.Where(line => line.StartsWith(name + " ")).ElementAt(n);

	/// <summary>
	/// Each `show` prints exactly one of these headers, so index n is the header of show n.
	/// </summary>
	static string[] Headers(string[] output) => output.Where(line => line.StartsWith("level ")).ToArray();

	[Fact]
	public void CountdownShowsOneToFiveThenGoThenNothing()
	{
		// Waits of 1.9, 0.1, 4, 1 and 1 run 19, 1, 40, 10 and 10 frames of 0.1 s. The five shows
		// therefore happen at times 1.9, 2.0, 6.0, 7.0 and 8.0. Split("text ")[1] keeps the quoted
		// text that follows "text ".
		var output = Play("wait 1.9", "show", "wait 0.1", "show", "wait 4", "show", "wait 1", "show", "wait 1", "show");
		Assert.Equal(new[] { "\"\"", "\"1\"", "\"5\"", "\" GO \"", "\"\"" }, Enumerable.Range(0, 5).Select(n => Show(output, n, "Start").Split("text ")[1]));
		Assert.EndsWith("text \"Watch out for sheep\"", Show(output, 2, "Warning Text"));
		Assert.EndsWith("text \"\"", Show(output, 3, "Warning Text"));
	}

	[Fact]
	public void DistanceCountsFromGoAndTapsAddThreeOnlyAfterGo()
	{
		// Each tap also runs a frame. The shows therefore happen at times 0.1, 7.1 and 8.1, around
		// the late tap. The space after each value stops "distance=4" from also matching
		// "distance=45".
		var output = Play("tap", "show", "wait 6.9", "tap", "show", "wait 1", "show");
		Assert.Contains("distance=0 ", Show(output, 0, "Car"));
		Assert.Contains("distance=4 ", Show(output, 1, "Car"));
		Assert.Contains("distance=5 ", Show(output, 2, "Car"));
	}

	[Fact]
	public void CarMovesForwardOnItsOwnAfterCountdownAndFasterWithTheAxis()
	{
		// Two separate processes, one with the Vertical axis at 1 from the start. Both shows
		// happen at times 6.9 and 8.0.
		var alone = Play("wait 6.9", "show", "wait 1.1", "show");
		var accelerated = Play("axis 1", "wait 6.9", "show", "wait 1.1", "show");
		Assert.StartsWith("Car (0.00, 0.50, 0.00)", Show(alone, 0, "Car"));
		Assert.StartsWith("Car (0.00, 0.50, 0.00)", Show(accelerated, 0, "Car"));
		Assert.StartsWith("Car (0.00, 0.50, 5.00)", Show(alone, 1, "Car"));
		Assert.StartsWith("Car (0.00, 0.50, 15.00)", Show(accelerated, 1, "Car"));
	}

	[Fact]
	public void TiltSteersAfterCountdownAndSnapsStrongTilts()
	{
		var output = Play("tilt 0.5", "wait 7", "show", "wait 0.1", "show", "tilt -0.9", "wait 0.1", "show");
		// Nothing is printed before the first show, so output[0] is its header. The sleep timeout
		// of -1 equals SleepTimeout.NeverSleep.
		Assert.Equal("level 0, time scale 1, volume 1, sleep timeout -1", output[0]);
		Assert.StartsWith("Car (0.00,", Show(output, 0, "Car"));
		Assert.StartsWith("Car (5.00,", Show(output, 1, "Car"));
		Assert.StartsWith("Car (-5.00,", Show(output, 2, "Car"));
	}

	[Fact]
	public void RoadClampKeepsTheCarWithinTenOfTheMiddle()
	{
		// The tilt is held for 8 s, so any unclamped drift would pass the ±10 that is asserted.
		var output = Play("tilt 1", "wait 8", "show", "tilt -1", "wait 1", "show");
		Assert.StartsWith("Car (10.00, 0.50,", Show(output, 0, "Car"));
		Assert.StartsWith("Car (-10.00, 0.50,", Show(output, 1, "Car"));
	}

	[Fact]
	public void EachCoinScoresOnceAndPlaysCoin()
	{
		// A second touch of Coin 1 finds no object, so Program itself prints the collider message
		// in place of a second coin sound.
		var output = Play("touch Coin 1", "touch Coin 1", "touch Coin 2", "show");
		Assert.Equal(new[] { "plays coin", "no object with a collider named Coin 1", "plays coin" }, output[..3]);
		Assert.Contains(" Score=2 ", Show(output, 0, "Car"));
		// No object line starting with "Coin " means both coins are gone from GameObject.all.
		Assert.DoesNotContain(output, line => line.StartsWith("Coin "));
	}

	[Fact]
	public void SheepShowsAnAdAndFreezesUntilPlayAgainOrExit()
	{
		var output = Play("touch Coin 1", "touch Sheep", "show", "click Play Again", "show", "touch Sheep", "click Exit", "show");
		// output[0] is the coin sound, so the sheep's lines begin at index 1.
		Assert.Equal(new[] { "ad shown", "plays goat" }, output[1..3]);
		Assert.StartsWith("level 0, time scale 0,", output[3]);
		// output[4] is the buttons line of the first show, right after its header at output[3].
		Assert.Contains("[Play Again] [Exit]", output[4]);
		Assert.StartsWith("level 0, time scale 1,", Headers(output)[1]);
		Assert.Contains(" Score=0 ", Show(output, 1, "Car"));
		Assert.Contains(output, line => line.StartsWith("Sheep "));
		// Exit quits the process, so the final show prints nothing and "quit" is the last line.
		Assert.Equal(new[] { "ad shown", "plays goat", "quit" }, output[^3..]);
	}

	[Fact]
	public void HudButtonsPauseUntilResumeAndExitLoadsLevelTwo()
	{
		// A bare "click" sets GUI.clicked to "". It matches a button whose trimmed label is empty,
		// because GUI.Button trims before comparing.
		var output = Play("click 0", "show", "click Resume", "show", "click", "show", "click Exit", "show");
		var headers = Headers(output);
		Assert.StartsWith("level 0, time scale 0,", headers[0]);
		Assert.Contains("[Resume] [Exit]", output[1]);
		Assert.StartsWith("level 0, time scale 1,", headers[1]);
		Assert.StartsWith("level 0, time scale 0,", headers[2]);
		// LoadLevel only sets nextLevel, and the frame of the click loads that level at its end.
		// The show that follows therefore already sees level 2.
		Assert.StartsWith("level 2, time scale 1,", headers[3]);
	}

	[Fact]
	public void PauseMenuFreezesUntilResumeAndQuits()
	{
		var output = Play("click II", "show", "click Resume", "show", "click II", "click Quit", "show");
		Assert.StartsWith("level 0, time scale 0,", Headers(output)[0]);
		// guiSkin is null, and a null interpolates as nothing, so "guiSkin=" has no value.
		Assert.Contains(" Pause: guiSkin= Paused=1", Show(output, 0, "HUD"));
		Assert.StartsWith("level 0, time scale 1,", Headers(output)[1]);
		Assert.Contains(" Pause: guiSkin= Paused=0", Show(output, 1, "HUD"));
		Assert.Equal("quit", output[^1]);
	}

	[Fact]
	public void QuitButtonQuits()
	{
		// Quit exits during the click's frame. Nothing printed at load, and nothing from the later
		// show, reaches the output.
		Assert.Equal(new[] { "quit" }, Play("click Quit", "show"));
	}

	[Fact]
	public void RestartReloadsTheLevelAndItsCountdown()
	{
		// Restart reloads every object through Load but leaves Time.time running. The countdown,
		// position, score and coin are therefore checked 2 s after the reload.
		var output = Play("wait 8", "touch Coin 1", "click Restart", "wait 2", "show");
		Assert.StartsWith("Car (0.00, 0.50, 0.00)", Show(output, 0, "Car"));
		Assert.Contains(" Score=0 ", Show(output, 0, "Car"));
		Assert.EndsWith("text \"1\"", Show(output, 0, "Start"));
		Assert.Contains(output, line => line.StartsWith("Coin 1 "));
	}

	[Fact]
	public void MuteSilencesTheGameAndASecondClickRestoresIt()
	{
		var output = Play("click Mute", "touch Coin 1", "show", "click Mute", "touch Coin 2", "show");
		// The click and the muted touch print nothing, so output[0] is the first show's header.
		Assert.StartsWith("level 0, time scale 1, volume 0,", output[0]);
		Assert.Single(output, "plays coin");
		// The line after the only coin sound is the second show's header, taken after the second
		// Mute click.
		Assert.StartsWith("level 0, time scale 1, volume 1,", output[Array.IndexOf(output, "plays coin") + 1]);
	}

	[Fact]
	public void OnlyTheLevelTwoMarkerLoadsLevelTwo()
	{
		var output = Play("touch Coin 1", "show", "touch Level 2", "show");
		Assert.StartsWith("level 0,", Headers(output)[0]);
		Assert.StartsWith("level 2,", Headers(output)[1]);
	}

	[Fact]
	public void PlayButtonTurnsGreenAndLoadsLevelOneAfterAnAd()
	{
		// enter, exit and up send OnMouseEnter, OnMouseExit and OnMouseUp to Play, each in its own
		// frame.
		var output = Play("enter Play", "show", "exit Play", "show", "up Play", "show");
		Assert.Contains("colour RGBA(0, 1, 0, 1)", Show(output, 0, "Play"));
		Assert.Contains("colour RGBA(1, 1, 1, 1)", Show(output, 1, "Play"));
		Assert.Equal(2, output.Count(line => line == "plays click"));
		Assert.Contains("ad shown", output);
		Assert.StartsWith("level 1,", Headers(output)[2]);
	}

	[Theory]
	[InlineData("Store", "opens https://play.google.com/store/apps/details?id=com.example.CarRaid")]
	[InlineData("Facebook", "opens https://www.facebook.com/")]
	public void LinksTurnYellowAndOpenTheirPage(string name, string opened)
	{
		// up is the last command, so whatever it prints ends the output.
		var output = Play($"enter {name}", "show", $"exit {name}", "show", $"up {name}");
		Assert.Contains("colour RGBA(1, 1, 0, 1)", Show(output, 0, name));
		Assert.Contains("colour RGBA(1, 1, 1, 1)", Show(output, 1, name));
		Assert.Equal(2, output.Count(line => line == "plays click"));
		Assert.Equal(opened, output[^1]);
	}

	[Fact]
	public void UnknownCommandsAndObjectsAreReportedAndTheGameGoesOn()
	{
		// "click Nothing" still runs a frame before reporting that no button with that label was
		// drawn.
		var output = Play("fly", "up Nowhere", "click Nothing", "show");
		Assert.Equal(new[] { "unknown command: fly", "no object with a collider named Nowhere", "no button \"Nothing\"" }, output[..3]);
		Assert.StartsWith("level 0,", output[3]);
	}
}
