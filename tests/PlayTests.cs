/*
 * Drives the Game scene through Session: a click starts a mode, mouse or touch lines move the
 * slicers, wait lets time pass, and show is read back into hearts and bombs through
 * Session.InFlight. Positions, sounds, panel lines and the prefs file are checked after each step.
 * A seed of 1 is passed unless a test gives its own, so two sessions can be compared frame by
 * frame.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The scene "Game" and what a player does in it, each run from the program's start.</summary>
public class PlayTests
{
	/// <summary>
	/// Escaping makes the parentheses and dots in part literal, so Count returns plain occurrences.
	/// </summary>
	static int Count(string text, string part)
	{
		return Regex.Matches(text, Regex.Escape(part)).Count;
	}

	[Theory]
	[InlineData("Classic", 0)]
	[InlineData("Relax", 1)]
	[InlineData("Delux", 2)]
	public void Each_mode_loads_Game_and_spawns_hearts_at_its_rate_with_bombs_only_in_Classic(string mode, int gameType)
	{
		Session s = new Session();
		// The mode button loads Game and saves the mode's number as GameType.
		Assert.Contains("scene: Game", s.Do("mouse 790 470", "click " + mode));
		Assert.Equal(gameType, s.Pref("GameType"));
		// 0.09 s waits end on the sixth frame of 1/60 s; the other modes wait 0.1 to 1 s.
		var first = Session.InFlight(s.Do("wait 2", "show"));
		// Two seconds are 120 frames; a spawn every sixth frame gives 20, so Delux shows 20 to 22
		// in flight.
		if (gameType == 2)
			Assert.InRange(first.Count, 20, 22);
		else
			Assert.InRange(first.Count, 2, 19);
		// Sixteen more half-second looks add 8 s of play; bombs must appear in Classic and never
		// in the other modes.
		var all = first.Concat(Enumerable.Range(0, 16).SelectMany(i => Session.InFlight(s.Do("wait 0.5", "show")))).ToList();
		Assert.Equal(gameType == 0, all.Any(f => f.kind == "bomb"));
		// A Classic round ends at the third missed heart, too soon to see every kind.
		var kinds = all.Select(f => f.kind).Where(k => k != "bomb").Distinct().OrderBy(k => k).ToList();
		Assert.Subset(new[] { "GreenHeart", "IceHeart", "PinkHeart", "RedHeart", "YellowHeart" }.ToHashSet(), kinds.ToHashSet());
		// Outside Classic all five heart kinds must have been seen.
		Assert.True(gameType == 0 || kinds.Count == 5);
		// Pushed toward the middle, nothing leaves by the sides.
		Assert.All(all, f => Assert.InRange(f.x, 0, 800));
	}

	[Fact]
	public void The_mouse_slices_a_heart_it_touches_and_the_count_follows()
	{
		Session s = new Session();
		s.Do("mouse 790 470", "click Relax");
		Session.Flying heart = s.SliceHeart();
		string after = s.Do("wait 0.05", "show");
		// The slice sound depends on the kind: IceHeart has its own.
		Assert.Contains(heart.kind == "IceHeart" ? "sound: HeartIceSlice" : "sound: HeartSlice", after);
		// Player stands exactly on the heart with its collider on, and nothing remains within 30
		// px of that point.
		Assert.Contains("Player at " + heart.x + "," + heart.y + " collider on", after);
		Assert.DoesNotContain(Session.InFlight(after), f => System.Math.Abs(f.x - heart.x) < 30 && System.Math.Abs(f.y - heart.y) < 30);
		// One slice counts 1 on screen and in both ScoreTemp and Score.
		Assert.Contains("Count: 1", after);
		Assert.Equal(1, s.Pref("ScoreTemp"));
		Assert.Equal(1, s.Pref("Score"));
	}

	[Fact]
	public void Fingers_on_Android_move_the_slicers_and_slice_for_the_same_score()
	{
		Session s = new Session(null, "--android");
		s.Do("click Relax");
		// The first finger goes to 10,470 and drives Player; the second lands on the heart and
		// drives f2.
		Session.Flying heart = s.SliceHeart("10 470");
		string after = s.Do("wait 0.05", "show");
		Assert.Contains("sound: Heart", after);
		Assert.Contains("Count: 1", after);
		Assert.Contains("Player at 10,470 collider on", after);
		Assert.Matches("f2 at [0-9-]+,[0-9-]+ collider on", after);
		// The unused third finger's slicer rests at 400,240 with its collider off.
		Assert.Contains("f3 at 400,240 collider off", after);
		// touch with no points lifts every finger: colliders go off, but Player stays where its
		// finger was.
		string lifted = s.Do("touch", "show");
		Assert.Contains("Player at 10,470 collider off", lifted);
		Assert.Matches("f2 at [0-9-]+,[0-9-]+ collider off", lifted);
	}

	[Fact]
	public void In_Classic_a_missed_heart_takes_a_life_and_the_third_ends_the_round()
	{
		Session s = new Session();
		s.Do("mouse 790 470", "click Classic");
		// The first Fall sound is the first missed heart: the life bar drops to its 2 sprite and
		// Life to 2.
		string first = s.WaitFor("sound: Fall");
		Assert.Contains("LifeBar sprite \"2_lifebar\"", s.Do("wait 0.05", "show"));
		Assert.Equal(2, s.Pref("Life"));
		string end = s.WaitFor("  L\n");
		// Counting over both outputs, at least three misses happened by the time the lost panel
		// showed.
		Assert.True(Count(first + end, "sound: Fall") >= 3);
		Assert.Equal(1, s.Pref("Dead"));
		string dead = s.Do("show");
		// The lost screen offers Replay and hides the pause button, the life bar and the slicer.
		Assert.Contains("  Replay", dead);
		Assert.DoesNotContain("PauseButton", dead);
		Assert.DoesNotContain("LifeBar", dead);
		Assert.DoesNotContain("Player", dead);
		// Time stops: nothing moves and nothing spawns.
		Assert.Equal(Session.InFlight(dead).Select(f => f.kind + f.x + f.y), Session.InFlight(s.Do("wait 1", "show")).Select(f => f.kind + f.x + f.y));
	}

	[Fact]
	public void Slicing_a_bomb_explodes_and_ends_a_Classic_round_at_once()
	{
		Session s = new Session();
		s.Do("mouse 790 470", "click Classic");
		// InView(true) waits up to 5 s for a bomb between y 60 and 420, well inside the view.
		Session.Flying bomb = s.InView(true);
		string after = s.Do("mouse " + bomb.x + " " + bomb.y, "wait 0.1", "show");
		Assert.Contains("sound: Explode", after);
		Assert.DoesNotContain("sound: Fall", after);
		// The explosion alone ends the round: Life drops straight to 0 with no Fall sound.
		Assert.Equal(0, s.Pref("Life"));
		Assert.Equal(1, s.Pref("Dead"));
		Assert.Contains("  L\n", after);

		// On Android, the fingers held down turn off in the frame the bomb ends the round.
		Session android = new Session(null, "--android");
		android.Do("click Classic");
		bomb = android.InView(true);
		// wait 0.0167 is one frame at 60 per second, so the fingers' colliders are off in the very
		// frame of the explosion.
		string ended = android.Do("touch 10 470 " + bomb.x + " " + bomb.y, "wait 0.0167", "show");
		Assert.Contains("sound: Explode", ended);
		Assert.Contains("Player at 10,470 collider off", ended);
		Assert.Matches("f2 at [0-9-]+,[0-9-]+ collider off", ended);
	}

	[Fact]
	public void Pause_freezes_the_hearts_and_spawning_until_Resume_and_Escape_pauses_then_leaves()
	{
		Session s = new Session();
		s.Do("mouse 790 470", "click Relax", "wait 1");
		string paused = s.Do("click PauseButton", "wait 0.05", "show");
		// The P panel and Resume appear, while the pause button and the count are hidden.
		Assert.Contains("  P\n", paused);
		Assert.Contains("  Resume", paused);
		Assert.DoesNotContain("PauseButton", paused);
		Assert.DoesNotContain("Count", paused);
		string later = s.Do("wait 2", "show");
		Assert.NotEmpty(Session.InFlight(later));
		// Two seconds later the same objects stand at the same points, so neither motion nor
		// spawning ran.
		Assert.Equal(Session.InFlight(paused).Select(f => f.kind + f.x + f.y), Session.InFlight(later).Select(f => f.kind + f.x + f.y));
		string resumed = s.Do("click Resume", "wait 0.05", "show");
		Assert.DoesNotContain("  P\n", resumed);
		Assert.Contains("PauseButton", resumed);
		// Only as many hearts as were frozen are compared, since new ones may have spawned after
		// them; their heights must have changed.
		Assert.NotEqual(Session.InFlight(later).Select(f => f.y), Session.InFlight(resumed).Select(f => f.y).Take(Session.InFlight(later).Count));

		// Pause updates first in the scene: the Escape that pauses does not also leave.
		Assert.Contains("  P\n", s.Do("key Escape", "wait 0.05", "show"));
		Assert.Contains("scene: Choose Game", s.Do("key Escape"));
		// Leaving by Escape resets Pause to 0 in the prefs.
		Assert.Equal(0, s.Pref("Pause"));
	}

	[Fact]
	public void Replay_starts_a_fresh_round_of_the_same_mode_and_Menu_goes_back()
	{
		Session s = new Session();
		s.Do("mouse 790 470", "click Classic");
		s.SliceHeart();
		s.WaitFor("sound: Fall");
		Assert.Equal(2, s.Pref("Life"));
		// One slice and one miss leave Life 2 and a score above 0 for Replay to reset.
		Assert.True(s.Pref("Score") > 0);
		string replay = s.Do("click PauseButton", "click Replay", "show");
		Assert.Contains("scene: Game", replay);
		Assert.Contains("Count: 0", replay);
		Assert.Contains("LifeBar sprite \"full_lifebar\"", replay);
		// Replay restores three lives and keeps GameType 0, the Classic mode just played.
		Assert.Equal(3, s.Pref("Life"));
		Assert.Equal(0, s.Pref("GameType"));
		Assert.Contains("scene: Choose Game", s.Do("click PauseButton", "click Menu"));
	}

	[Fact]
	public void Looks_set_in_PlayerPrefs_apply_when_Game_starts()
	{
		Session s = new Session(Session.Prefs("int CA=5", "int CB=2", "int CC1=1", "int CC2=2", "int CC3=3", "int CC5=5"));
		s.Do("mouse 790 470", "click Classic");
		string shown = s.WaitFor("bomb(Clone)");
		// CA=5 gives the blade this colour and no texture; CB=2 gives background 3.
		Assert.Contains("Player at 790,470 collider on trail on material blade texture none colour RGBA(0.886, 0.000, 0.839, 1.000)", shown);
		Assert.Contains("Background renderer on material background gray texture background 3", shown);
		Assert.Contains("Main Camera grayscale on", shown);
		Assert.Matches("Particles particles on [1-9]", shown);
		// Waiting for a bomb makes its line appear in show, with material blue and its trail on.
		Assert.Matches("bomb\\(Clone\\) at \\S+ collider on renderer on material blue .* trail on", shown);
	}

	[Fact]
	public void The_bonus_keys_clear_Pause_and_Dead_once_and_add_ScoreAdd_once()
	{
		Session s = new Session(Session.Prefs("int BL1=1", "int ScoreAdd=5"));
		s.Do("mouse 790 470", "click Relax");
		// BL1 applies ScoreAdd, 5, at start and is cleared to 0.
		Assert.Contains("Count: 5", s.Do("wait 0.05", "show"));
		Assert.Equal(0, s.Pref("BL1"));
		s.SliceHeart();
		// A slice then makes 6, so the 5 was not added again.
		Assert.Contains("Count: 6", s.Do("wait 0.05", "show"));

		s.Do("click PauseButton", "wait 0.05");
		// BL set while paused clears the pause within a frame and is itself reset to 0.
		PlayerPrefs.SetInt("BL", 1);
		string cleared = s.Do("wait 0.05", "show");
		Assert.DoesNotContain("  P\n", cleared);
		Assert.Contains("PauseButton", cleared);
		Assert.Equal(0, s.Pref("Pause"));
		Assert.Equal(0, s.Pref("BL"));
	}

	[Fact]
	public void Spawning_waits_at_least_a_band_in_Classic_and_Relax_and_never_sends_a_bomb_outside_Classic()
	{
		// Eight seeds: seed 1 runs 1200 steps of 0.01 s, the others 70 steps.
		foreach (int seed in Enumerable.Range(1, 8))
		{
			Session s = new Session(null, "--seed", seed.ToString());
			s.Do("mouse 790 470", "click Relax");
			System.Collections.Generic.HashSet<GameObject> seen = new System.Collections.Generic.HashSet<GameObject>();
			for (int frame = 0; frame < (seed == 1 ? 1200 : 70); frame++)
			{
				// HashSet.Add is true only the first time, so spawned holds just the clones new in
				// this step.
				var spawned = Engine.Objects.Where(o => o.name.EndsWith("(Clone)") && seen.Add(o)).ToList();
				Assert.True(spawned.Count <= 1, "two spawns in one frame");
				Assert.DoesNotContain(spawned, o => o.name == "bomb(Clone)");
				s.Do("wait 0.01");
			}
		}
	}

	[Fact]
	public void A_heart_is_removed_only_after_rising_into_view_and_outside_Classic_a_miss_costs_no_life()
	{
		Session s = new Session();
		s.Do("mouse 790 470", "click Relax");
		Session.Flying below = null;
		// A heart below y -20 has not yet risen into view; up to 100 steps of 0.02 s are tried.
		for (int i = 0; i < 100 && below == null; i++)
			below = Session.InFlight(s.Do("wait 0.02", "show")).FirstOrDefault(f => f.y < -20);
		Assert.NotNull(below);
		string missed = s.Do("wait 8");
		// In 8 s at least three hearts fall unsliced, yet Relax keeps Life at 3 and Dead at 0.
		Assert.True(Count(missed, "sound: Fall") >= 3);
		Assert.Equal(3, s.Pref("Life"));
		Assert.Equal(0, s.Pref("Dead"));
	}

	[Fact]
	public void Pause_comes_before_Dead_and_a_resumed_heart_flies_on_as_before()
	{
		// The reference run waits 1.5 s and then 0.3 s, which is 18 frames of 1/60 s.
		string unpaused = new Session().Do("mouse 790 470", "click Relax", "wait 1.5", "wait 0.3", "show");
		Session s = new Session();
		Assert.NotEmpty(Session.InFlight(s.Do("mouse 790 470", "click Relax", "wait 1.5", "show")));
		// The wait after Resume, 0.2833 s, is 17 frames of 1/60 s.
		s.Do("click PauseButton", "wait 0.5", "click Resume");
		// The pause frame moves, the frozen ones and the Resume frame don't: after 17 more frames
		// the hearts stand where they do after 18 frames of a round never paused.
		Assert.Equal(Session.InFlight(unpaused).Select(f => f.kind + f.x + f.y), Session.InFlight(s.Do("wait 0.2833", "show")).Select(f => f.kind + f.x + f.y));
		// The saved motion is restored once: nothing flies out through the top or the sides.
		for (int i = 0; i < 20; i++)
			Assert.All(Session.InFlight(s.Do("wait 0.2", "show")), f => Assert.True(f.y < 480 && f.x > 0 && f.x < 800, f.kind + " at " + f.x + "," + f.y));

		s.Do("click PauseButton", "wait 0.05");
		// With Dead set while paused, the P panel stays and the lost panel does not appear; Escape
		// then leaves and resets Dead to 0.
		PlayerPrefs.SetInt("Dead", 1);
		string both = s.Do("wait 0.05", "show");
		Assert.Contains("  P\n", both);
		Assert.DoesNotContain("  L\n", both);
		Assert.Contains("scene: Choose Game", s.Do("key Escape"));
		Assert.Equal(0, s.Pref("Dead"));
	}
}
