/*
 * Drives the program through Session from a fresh start and checks the menu scenes: the scene
 * order that the buttons and Escape give, the settings tabs, the sound switches, the theme choice
 * and the best-score slots. The tests read the printed text, where show lists objects and sound
 * and scene lines mark events, and the saved prefs file through Pref. A second Session on the same
 * prefs file stands for a restart, so checks made there show what is kept between runs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Menus, settings, sound and best scores, each run from the program's start.</summary>
public class MenuTests
{
	/// <summary>
	/// Keeps, in order, the lines that are exactly a scene change or quit; Multiline makes ^ and $
	/// match at each line, so a scene name inside a longer line is not counted.
	/// </summary>
	static string[] Scenes(string output)
	{
		return Regex.Matches(output, "^(scene: .*|quit)$", RegexOptions.Multiline).Select(m => m.Value).ToArray();
	}

	[Fact]
	public void The_buttons_and_Escape_move_between_the_scenes_with_a_click_and_Exit_quits()
	{
		Session s = new Session();
		// Traced: Settings, Escape back to Choose Game, Best_Score to Choose Score, then each
		// score scene and back again; Escape from Best Score 2 returns to Choose Score just as
		// Back does.
		string output = s.Do("click Settings", "key Escape", "click Best_Score", "click Classic_Score", "click Back",
			"click Relax_Score", "key Escape", "click Deluxe_Score", "click Back", "click Back", "click Exit");
		Assert.Equal(new[] { "scene: Settings", "scene: Choose Game", "scene: Choose Score", "scene: Best Score", "scene: Choose Score",
			"scene: Best Score 2", "scene: Choose Score", "scene: Best Score 3", "scene: Choose Score", "scene: Choose Game", "quit" }, Scenes(output));
		// Eleven inputs give eleven clicks: each of them plays Click once, the two Escape presses
		// and the final Exit included.
		Assert.Equal(11, Regex.Matches(output, "sound: Click").Count);
		// Exit is seen through the static Engine.quit flag as well as through the printed quit
		// line.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Each_settings_tab_shows_its_panel_hides_the_others_and_sets_the_tab_sprites()
	{
		Session s = new Session();
		s.Do("click Settings");
		string backgrounds = s.Do("click Backgrounds", "show");
		// The panel name followed straight by a newline is its own line in show, so it is shown;
		// its absence from the output means it is hidden.
		Assert.Contains("  BackgroundsPanel\n", backgrounds);
		Assert.DoesNotContain("BladesPanel", backgrounds);
		// The Audio tab's on sprite is named with hyphens, unlike its plain one, and each name is
		// matched exactly as it stands.
		Assert.Contains("Blades button \"blades button\"", backgrounds);
		Assert.Contains("Backgrounds button \"backgrounds button on\"", backgrounds);
		string audio = s.Do("click Audio", "show");
		Assert.Contains("  AudioPanel\n", audio);
		Assert.DoesNotContain("BackgroundsPanel", audio);
		Assert.Contains("Audio button \"audio-button-on\"", audio);
		Assert.Contains("Backgrounds button \"backgrounds button\"", audio);
		// Blades hides both the Audio and the Effects panels, not just the one shown before it.
		string blades = s.Do("click Blades", "show");
		Assert.Contains("  BladesPanel\n", blades);
		Assert.DoesNotContain("AudioPanel", blades);
		Assert.DoesNotContain("EffectsPanel", blades);
		Assert.Contains("Blades button \"blades button on\"", blades);
		Assert.Contains("Audio button \"audio button\"", blades);
	}

	[Fact]
	public void The_sound_and_music_buttons_turn_their_sources_off_and_on_and_the_choice_holds_after_a_restart()
	{
		Session s = new Session();
		s.Do("click Settings", "click Audio");
		string off = s.Do("click SoundEffects", "click Music", "show");
		Assert.Contains("SoundEffects button \"effects off\"", off);
		Assert.Contains("Music button \"music off\"", off);
		// Both the button sprites and the audio sources switch, and the prefs file holds 0 for
		// each.
		Assert.Contains("AudioEffects audio off", off);
		Assert.Contains("BackgroundMusic audio off", off);
		Assert.Equal(0, s.Pref("Sound"));
		Assert.Equal(0, s.Pref("Music"));
		// With effects off, a button click prints no sound line.
		Assert.DoesNotContain("sound:", s.Do("click Back"));

		// A new Session on the same prefs file is a restart; its constructor clears the music
		// singleton so the old player does not carry over.
		Session again = new Session(s.prefs);
		// The first show comes before any click, so the music is off from the saved choice alone.
		string restarted = again.Do("show", "click Settings", "click Audio", "show");
		Assert.Contains("BackgroundMusic audio off", restarted);
		Assert.Contains("SoundEffects button \"effects off\"", restarted);
		Assert.DoesNotContain("sound:", restarted);
		// Switching both back on makes clicks heard again and saves 1 for each.
		Assert.Contains("sound: Click", again.Do("click SoundEffects", "click Music", "show"));
		Assert.Equal(1, again.Pref("Sound"));
		Assert.Equal(1, again.Pref("Music"));
	}

	[Fact]
	public void Coming_back_to_Choose_Game_keeps_the_first_music_playing()
	{
		Session s = new Session();
		// The music object found at start must be the very same one after Settings and back, and
		// show must list it exactly once.
		GameObject music = GameObject.Find("BackgroundMusic");
		string back = s.Do("click Settings", "click Back", "show");
		Assert.Single(Regex.Matches(back, "  BackgroundMusic audio on"));
		Assert.Same(music, GameObject.Find("BackgroundMusic"));
	}

	[Fact]
	public void A_theme_click_saves_the_choice_at_once_checks_its_item_and_sets_the_next_Game_background()
	{
		Session s = new Session();
		s.Do("click Settings", "click Backgrounds");
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		string picked = s.Do("click item3", "show");
		// No freeze: the click and its frame take less than the 370 ms that a sleep would.
		Assert.InRange(clock.ElapsedMilliseconds, 0, 369);
		// Of TTS1 to TTS5 only TTS3 is 1, so a click clears the others; Restore is 0 and CB takes
		// the item number, 3.
		Assert.Equal(new[] { 0, 0, 1, 0, 0 }, new[] { 1, 2, 3, 4, 5 }.Select(n => s.Pref("TTS" + n)));
		Assert.Equal(0, s.Pref("Restore"));
		Assert.Equal(3, s.Pref("CB"));
		// The clicked item shows its check sprite, the others their select sprites.
		Assert.Contains("item3 button \"hall check\"", picked);
		Assert.Contains("item1 button \"postcard select\"", picked);
		Assert.Contains("item2 button \"curtains check select\"", picked);

		// RestoreReact, reached by SendMessage.
		GameObject.Find("UI Root").SendMessage("RestoreReact");
		// After one frame TTS0 is 1, TTS3 is 0 and item3 has lost its check.
		string restored = s.Do("wait 0.05", "show");
		Assert.Contains("item3 button \"hall select\"", restored);
		Assert.Equal(1, s.Pref("TTS0"));
		Assert.Equal(0, s.Pref("TTS3"));

		// The Game background texture is numbered CB plus one: CB, left at 3 by RestoreReact,
		// gives background 4 here, as CB 2 gives background 3 in PlayTests.
		Assert.Contains("Background renderer on material background texture background 4", s.Do("click Back", "click Relax", "show"));
	}

	[Fact]
	public void On_Android_a_theme_click_saves_the_choice_and_moves_the_check_but_leaves_CB()
	{
		// The prefs file is written before start, so the program opens with theme 1 chosen;
		// --android switches the platform.
		Session s = new Session(Session.Prefs("int CB=1", "int TTS1=1"), "--android");
		s.Do("click Settings", "click Backgrounds");
		Assert.Contains("item1 button \"postcard check\"", s.Do("show"));
		string picked = s.Do("click item2", "show");
		// On Android the click moves TTS to item2 but CB keeps the 1 given at start.
		Assert.Equal(1, s.Pref("CB"));
		Assert.Equal(1, s.Pref("TTS2"));
		Assert.Contains("item2 button \"curtains check\"", picked);
		Assert.Contains("item1 button \"postcard select\"", picked);
	}

	static string Slot(string shown, int n)
	{
		// The trailing space keeps Game1 from matching a longer name; First throws when no such
		// line is shown, failing the test.
		return shown.Split('\n').First(l => l.StartsWith("  Game" + n + " "));
	}

	[Fact]
	public void A_score_scene_shows_each_round_of_its_mode_in_its_slot_and_the_best_of_that_mode()
	{
		Session s = new Session();
		// The slicer is parked at 790,470 before the round, so a heart is cut only where the test
		// moves it.
		s.Do("mouse 790 470", "click Classic");
		s.SliceHeart();
		s.WaitFor("  L\n");
		int died = s.Pref("Score");
		Assert.True(died > 0);
		string first = s.Do("click Menu", "click Best_Score", "click Classic_Score", "wait 0.05", "show");
		// One round played: slot 1 holds its score in yellow, the colour of the latest round, and
		// the best equals it.
		Assert.Equal("  Game1 label \"Game 1. Score: " + died + " .\" RGBA(1.000, 0.922, 0.016, 1.000)", Slot(first, 1));
		Assert.Contains("BestScore label \"Best Score: " + died + "\"", first);

		// Two more Classic rounds: Replay leaves the second and starts the third, and Menu leaves
		// the third.
		s.Do("click Back", "click Back", "click Classic", "click PauseButton", "click Replay", "click PauseButton", "click Menu");
		string third = s.Do("click Best_Score", "click Classic_Score", "wait 0.05", "show");
		// Slot 1 turns white, slot 2 shows no score for the round left by Replay, and slot 3 shows
		// the third round's 0 in yellow.
		Assert.Equal("  Game1 label \"Game 1. Score: " + died + " .\" RGBA(1.000, 1.000, 1.000, 1.000)", Slot(third, 1));
		Assert.Equal("  Game2 label \"Game 2.\" RGBA(1.000, 1.000, 1.000, 1.000)", Slot(third, 2));
		Assert.Equal("  Game3 label \"Game 3. Score: 0 .\" RGBA(1.000, 0.922, 0.016, 1.000)", Slot(third, 3));
		Assert.Contains("BestScore label \"Best Score: " + died + "\"", third);

		s.Do("click Back", "click Back", "click Relax", "click PauseButton", "click Menu");
		string relax = s.Do("click Best_Score", "click Relax_Score", "wait 0.05", "show");
		// Relax keeps its own slots and best, apart from the Classic ones.
		Assert.Equal("  Game1 label \"Game 1. Score: 0 .\" RGBA(1.000, 0.922, 0.016, 1.000)", Slot(relax, 1));
		Assert.Contains("BestScore label \"Best Score: 0\"", relax);

		Session again = new Session(s.prefs);
		// After the restart the Classic slots and best read back from the prefs file unchanged.
		string restarted = again.Do("click Best_Score", "click Classic_Score", "show");
		Assert.StartsWith("  Game3 label \"Game 3. Score: 0 .\"", Slot(restarted, 3));
		Assert.StartsWith("  Game1 label \"Game 1. Score: " + died + " .\"", Slot(restarted, 1));
		Assert.Contains("BestScore label \"Best Score: " + died + "\"", restarted);
	}

	[Fact]
	public void The_slot_moves_on_once_a_round_from_5_back_to_1_and_GB_holds_it_back_once()
	{
		// Slot 5 was the last written, so the next round wraps to slot 1.
		Session s = new Session(Session.Prefs("int Game_Number1=5"));
		s.Do("click Classic", "wait 0.1", "click PauseButton", "click Menu");
		Assert.Equal(1, s.Pref("Game_Number1"));
		// GB is set in-process; the next round, left by Replay, keeps Game_Number1 at 1 and clears
		// GB to 0.
		PlayerPrefs.SetInt("GB", 1);
		s.Do("click Classic", "wait 0.1", "click PauseButton", "click Replay");
		Assert.Equal(1, s.Pref("Game_Number1"));
		Assert.Equal(0, s.Pref("GB"));
		// The round after that advances to slot 2, whose 0 score shows in yellow.
		s.Do("wait 0.1", "click PauseButton", "click Menu");
		Assert.Equal(2, s.Pref("Game_Number1"));
		string shown = s.Do("click Best_Score", "click Classic_Score", "show");
		Assert.StartsWith("  Game2 label \"Game 2. Score: 0 .\" RGBA(1.000, 0.922, 0.016, 1.000)", Slot(shown, 2));
	}
}
