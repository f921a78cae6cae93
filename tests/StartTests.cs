/*
 * Runs Main on fixed standard input: each line it can't follow gets one answer, in order, and the
 * run returns 0 once the input ends.
 */
using System;
using System.IO;
using Xunit;

/// <summary>The program itself: standard input in, what it prints out.</summary>
public class StartTests
{
	[Fact]
	public void It_starts_in_Choose_Game_answers_each_line_it_cannot_follow_and_ends_with_the_input()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("jump\nclick Nothing\nmouse 1\nshow\nclick Settings\n"));
		Assert.Equal(0, Program.Main(new[] { "--prefs", Path.GetTempFileName() }));
		Assert.Equal(new[] { "scene: Choose Game", "can't follow: jump", "no active object: Nothing", "can't follow: mouse 1" },
			output.ToString().Split('\n', 5)[0..4]);
		Assert.Contains("  Exit\n", output.ToString());
		Assert.EndsWith("sound: Click\nscene: Settings\n", output.ToString());
	}
}
