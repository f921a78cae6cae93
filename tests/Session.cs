using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the program in this process, as a player runs it: its options, then one input line
/// at a time. The output of each call to Do is returned.
/// </summary>
sealed class Session
{
	public readonly string prefs;
	readonly StringWriter output = new StringWriter();

	public Session(string prefs = null, params string[] options)
	{
		this.prefs = prefs ?? Path.GetTempFileName();
		// A new run of the program: the music player of an earlier run is gone with it.
		typeof(Audio_BackgroundMusic).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Console.SetOut(output);
		Program.Start(options.Concat(new[] { "--prefs", this.prefs }).Concat(options.Contains("--seed") ? new string[0] : new[] { "--seed", "1" }).ToArray());
	}

	/// <summary>A prefs file set by hand before the program starts.</summary>
	public static string Prefs(params string[] lines)
	{
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, lines);
		return path;
	}

	public string Do(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines)
			Program.Do(line);
		return output.ToString().Substring(from);
	}

	/// <summary>Waits a tenth of a second at a time, up to ten seconds, until the output shows what is looked for.</summary>
	public string WaitFor(string wanted)
	{
		string seen = "";
		for (int i = 0; i < 100 && !seen.Contains(wanted); i++)
			seen += Do("wait 0.1", "show");
		Assert.Contains(wanted, seen);
		return seen;
	}

	public int Pref(string key)
	{
		string line = File.ReadAllLines(prefs).FirstOrDefault(l => l.StartsWith("int " + key + "="));
		return line == null ? -1 : int.Parse(line.Substring(line.IndexOf('=') + 1));
	}

	public class Flying
	{
		public string kind;
		public int x, y;
	}

	/// <summary>The hearts and bombs in flight in the output of show.</summary>
	public static List<Flying> InFlight(string shown)
	{
		return Regex.Matches(shown, @"^  (\w+)\(Clone\) at (-?\d+),(-?\d+)", RegexOptions.Multiline)
			.Select(m => new Flying { kind = m.Groups[1].Value, x = int.Parse(m.Groups[2].Value), y = int.Parse(m.Groups[3].Value) }).ToList();
	}

	/// <summary>Waits a twentieth of a second at a time, up to five seconds, for a bomb (or a heart) well in view, and returns it.</summary>
	public Flying InView(bool bomb)
	{
		Flying found = null;
		for (int i = 0; i < 100 && found == null; i++)
			found = InFlight(Do("wait 0.05", "show")).FirstOrDefault(f => (f.kind == "bomb") == bomb && f.y > 60 && f.y < 420);
		return found;
	}

	/// <summary>Moves the slicer (the mouse, or the second finger on Android) onto a heart in view, and returns it.</summary>
	public Flying SliceHeart(string touchFirst = null)
	{
		Flying heart = InView(false);
		Do(touchFirst == null ? "mouse " + heart.x + " " + heart.y : "touch " + touchFirst + " " + heart.x + " " + heart.y);
		return heart;
	}
}
