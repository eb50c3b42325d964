/*
 * Checks the game end to end, driving it only as the host does, through Scenes.Load and
 * Program.Step. Each test then inspects objects found by name and the score and level state. Every
 * test begins by loading scene 0, directly or through NewGame, which clears the objects of the
 * test before. Every expected value comes from frame counts at 1/60 s. Moving a fader or cap end
 * to end takes 160 frames, and a fader drops 1/160 of its volume per frame, so 24 frames of A
 * leave track 1 at 0.85. A knob turns 2 degrees a frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Engine state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, each through the example's scenes and frames, then the rules they
/// rest on. At 60 frames a second a level lasts 3707 frames.
/// </summary>
public class GameTests {

	/// <summary>
	/// Counting the first frame after the load, the level switches on this frame. Stepping this
	/// many frames from partway into a level therefore also passes into the next one.
	/// </summary>
	const int levelFrames = 3707;

	/// <summary>
	/// This takes the first object with the name. A missing name throws a NullReferenceException
	/// from the GetComponent call.
	/// </summary>
	static T Find<T>(string name) where T : Component {
		return Engine.objects.Find(o => o.name == name).GetComponent<T>();
	}

	static string Text(string name) {
		return Find<TextMesh>(name).text;
	}

	// The clip and the start times scheduled on a source, in order.
	static void AssertPlays(AudioSource source, AudioClip clip, params double[] times) {
		// The counts are compared first, so an extra or missing schedule fails before the loop
		// indexes into the list. Times are compared to 4 decimals.
		Assert.Equal(times.Length, source.scheduled.Count);
		for (int i = 0; i < times.Length; i++) {
			Assert.Same(clip, source.scheduled[i].clip);
			Assert.Equal(times[i], source.scheduled[i].time, 4);
		}
	}

	// A new game: the title, then Space into level 1 and its first frame.
	static void NewGame() {
		Scenes.Load(0);
		// Space on the title frame requests level 1, which is built at the end of that frame. The
		// idle frame that follows runs level 1's Start methods.
		Program.Step(1, KeyCode.Space);
		Program.Step(1);
	}

	// Level 1's moves that score 2500 × 1.6.
	static void MixLevel1() {
		Program.Step(24, KeyCode.A);
		Program.Step(40, KeyCode.S);
		Program.Step(56, KeyCode.D);
		Program.Step(40, KeyCode.F);
		Program.Step(24, KeyCode.G);
		Program.Step(10, KeyCode.U);
		Program.Step(50, KeyCode.J);
	}

	[Fact]
	public void TitleLoadsLevel1OnSpace() {
		Scenes.Load(0);
		Program.Step(1);
		Assert.Equal(0, Application.loadedLevel);
		Program.Step(1, KeyCode.Space);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void HostReadsKeysAndFramesAndSkipsUnknownKeys() {
		// The console streams are restored in finally, so a failing assert cannot leave later
		// output going to this writer.
		TextReader input = Console.In;
		TextWriter output = Console.Out;
		StringWriter screen = new StringWriter();
		// "Space" loads level 1, and "Foo A" prints only the unknown-key line. "2" runs two idle
		// frames. "A 24" then holds A for 24 frames, taking track 1 to 1 - 24/160 = 0.85 and cap 1
		// to -24/60 = -0.4. That gives four lines in all.
		Console.SetIn(new StringReader("Space\nFoo A\n2\nA 24\n"));
		Console.SetOut(screen);
		try {
			Program.Main();
		} finally {
			Console.SetIn(input);
			Console.SetOut(output);
		}
		string[] lines = screen.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(4, lines.Length);
		Assert.StartsWith("scene 1 |", lines[0]);
		Assert.Equal("unknown key: Foo", lines[1]);
		Assert.Contains("Timer \"60.0\"", lines[2]);
		Assert.Contains("Track1 volume 1.000 |", lines[2]);
		Assert.Contains("Track1 volume 0.850 |", lines[3]);
		Assert.Contains("Cap1 height -0.400 |", lines[3]);
	}

	[Fact]
	public void CountdownHoldsForABarThenCountsAndEndsTheLevel() {
		NewGame();
		Assert.Equal("60.0", Text("Timer"));
		// One bar at 135 beats a minute is 60/135 × 4 ≈ 1.778 s, or about 107 frames. After 101
		// frames the timer still holds. After 120 frames, 2.0 - 1.778 ≈ 0.22 s has been counted,
		// which shows as 59.8.
		Program.Step(100);
		Assert.Equal("60.0", Text("Timer"));
		Program.Step(19);
		Assert.Equal("59.8", Text("Timer"));
		// This brings level 1 to 1 + 119 + 3586 = 3706 frames. The timer reads zero, but the level
		// changes only on the next frame.
		Program.Step(levelFrames - 121);
		Assert.Equal("0.0", Text("Timer"));
		Assert.Equal(1, Application.loadedLevel);
		Program.Step(1);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void TracksStartTogetherABarInAndRepeatEvery32BeatsOnAlternateSources() {
		NewGame();
		// The first play is one bar after the clock of NewGame's last frame. A segment is 32
		// beats, about 14.222 s.
		double start = AudioSettings.dspTime + 60.0 / 135 * 4;
		double segment = 60.0 / 135 * 32;
		// The five-clip planners start from the clock when they start, each clip on its own source.
		double now = AudioSettings.dspTime + Program.frameTime;
		MusicPlannerMulti multi = new GameObject("Multi").AddComponent<MusicPlannerMulti>();
		MusicSched sched = new GameObject("Sched").AddComponent<MusicSched>();
		AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		multi.track1 = clips[0];
		multi.track2 = clips[1];
		multi.track3 = clips[2];
		multi.track4 = clips[3];
		multi.track5 = clips[4];
		sched.clips = clips;
		for (int i = 1; i <= 5; i++) {
			MusicPlanner planner = Find<MusicPlanner>("Track" + i);
			Assert.Equal(start, planner.audioSources[0].scheduled[0].time, 4);
			Assert.Same(planner.track, planner.audioSources[0].scheduled[0].clip);
			Assert.Empty(planner.audioSources[1].scheduled);
		}
		// 860 frames is about 14.33 s, just past one segment. By then each track's next repeat is
		// on its second source, and after another 860 frames the third play is back on the first
		// source.
		Program.Step(860);
		MusicPlanner first = Find<MusicPlanner>("Track1");
		Assert.Equal(start + segment, first.audioSources[1].scheduled[0].time, 4);
		Program.Step(860);
		Assert.Equal(start + 2 * segment, first.audioSources[0].scheduled[1].time, 4);
		// The clip sources are read from index 1 on. The lookup lists sources found on the object
		// itself before those of its children.
		AudioSource[] multiSources = multi.GetComponentsInChildren<AudioSource>();
		AudioSource[] schedSources = sched.GetComponentsInChildren<AudioSource>();
		for (int i = 0; i < 5; i++) {
			AssertPlays(multiSources[i + 1], clips[i], now + 2, now + 2 + segment);
			AssertPlays(schedSources[i + 1], clips[i], now + segment, now + 2 * segment);
		}
	}

	[Fact]
	public void EachKeyPairMovesOnlyItsOwnTrack() {
		KeyCode[] up = { KeyCode.Q, KeyCode.W, KeyCode.E, KeyCode.R, KeyCode.T };
		KeyCode[] down = { KeyCode.A, KeyCode.S, KeyCode.D, KeyCode.F, KeyCode.G };
		KeyCode[] mute = { KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4, KeyCode.Alpha5 };
		for (int track = 0; track < 5; track++) {
			NewGame();
			// 16 frames down gives 1 - 16/160 = 0.9. Every source of the chosen track moves, and
			// none of the other tracks' sources do. After that, 8 frames up gives 0.95.
			Program.Step(16, down[track]);
			Program.Step(1, mute[track]);
			for (int i = 0; i < 5; i++) {
				FaderVolumev2 fader = Find<FaderVolumev2>("Track" + (i + 1));
				foreach (AudioSource source in fader.musicPlanner.audioSources) {
					Assert.Equal(i == track ? 0.9f : 1f, source.volume, 4);
					Assert.Equal(i == track, source.mute);
				}
			}
			Program.Step(8, up[track]);
			Assert.Equal(0.95f, Find<AudioSource>("Track" + (track + 1)).volume, 4);
		}
		// The older fader is given the same source for all five tracks. Track 5's keys must still
		// move it by the same 0.1 in 16 frames.
		FaderVolume older = new GameObject("Older").AddComponent<FaderVolume>();
		older.whichTrack = 5;
		older.track1 = older.track2 = older.track3 = older.track4 = older.track5 = new GameObject("Older track").AddComponent<AudioSource>();
		Program.Step(16, KeyCode.G);
		Assert.Equal(0.9f, older.track5.volume, 4);
	}

	[Fact]
	public void FaderStopsAtBothEndsAndMuteTogglesOncePerPress() {
		NewGame();
		FaderVolumev2 fader = Find<FaderVolumev2>("Track1");
		GameObject eff = new GameObject("Eff");
		eff.AddComponent<MusicPlanner>().StartPlaying(AudioSettings.dspTime);
		eff.AddComponent<FaderVolumeEff>().whichTrack = 1;
		AudioSource effSource = eff.GetComponent<AudioSource>();
		// 200 frames is past the 160-frame travel, so the fader stops at 0, and the extra fader on
		// its own planner follows it to 0 and back to 1.
		Program.Step(200, KeyCode.A);
		Program.Step(1);
		Assert.Equal(0f, fader.vol1Position);
		Assert.Equal(0f, effSource.volume, 4);
		Program.Step(200, KeyCode.Q);
		Program.Step(1);
		Assert.Equal(1f, fader.vol1Position);
		Assert.Equal(1f, effSource.volume, 4);
		// Mute flips only on a key-down. Holding the key for 10 frames toggles it once, and after
		// a frame released, a new press toggles it back.
		Program.Step(10, KeyCode.Alpha1);
		Assert.True(fader.muten);
		Program.Step(1);
		Program.Step(1, KeyCode.Alpha1);
		Assert.False(fader.muten);
	}

	[Fact]
	public void FadersAndCapsIgnoreKeysOnceTheCountdownIsAtZero() {
		NewGame();
		AudioSource track = Find<AudioSource>("Track1");
		Transform cap = Find<Transform>("Cap1");
		// With the countdown just above zero, the next frame ends the level. That frame's A moves
		// neither the old track nor the old cap.
		Find<CountdownTimer>("Timer").countdown = 0.001f;
		Program.Step(1, KeyCode.A);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1f, track.volume);
		Assert.Equal(0f, cap.position.y);
	}

	[Fact]
	public void CapMovesWithItsKeysBetweenTopAndBottom() {
		NewGame();
		Transform cap = Find<Transform>("Cap2");
		// The cap moves 1/60 per frame: 30 frames give -0.5, and 10 frames up give -1/3. The next
		// 30 frames up stop at 0 after 20. Then 200 frames down stop at -160/60 after 160.
		Program.Step(30, KeyCode.S);
		Assert.Equal(-0.5f, cap.position.y, 4);
		Program.Step(10, KeyCode.W);
		Assert.Equal(-1f / 3, cap.position.y, 4);
		Program.Step(30, KeyCode.W);
		Assert.Equal(0f, cap.position.y, 4);
		Program.Step(200, KeyCode.S);
		Assert.Equal(-160f / 60, cap.position.y, 3);
		Assert.Equal(0f, Find<Transform>("Cap1").position.y);
		// At 30 frames a second the same 160 steps reach the same bottom.
		NewGame();
		// Engine.Frame is called directly because Program.Step always uses 1/60 s.
		for (int i = 0; i < 200; i++) Engine.Frame(1f / 30, new[] { KeyCode.S });
		Assert.Equal(-160f / 60, Find<Transform>("Cap2").position.y, 3);
	}

	[Fact]
	public void EffectKnobsMoveTheirFiltersWithinRange() {
		NewGame();
		AudioEchoFilter echo = Find<AudioEchoFilter>("Main Camera");
		AudioReverbFilter reverb = Find<AudioReverbFilter>("Main Camera");
		AudioDistortionFilter distortion = Find<AudioDistortionFilter>("Main Camera");
		Assert.False(reverb.enabled);
		Program.Step(10, KeyCode.Alpha7);
		// Each knob covers its range over 265 degrees. 10 frames turn it 20 degrees, so wetMix is
		// 20/265 of 0.25. 300 frames clamp it at 0.25, and 300 frames back clamp it at 0.
		Assert.Equal(10 * 0.25f / 265 * 2, echo.wetMix, 4);
		Program.Step(300, KeyCode.Alpha7);
		Assert.Equal(0.25f, echo.wetMix);
		Program.Step(300, KeyCode.Alpha6);
		Assert.Equal(0f, echo.wetMix);

		Program.Step(10, KeyCode.U);
		// 20/265 of 1439 is about 108.6. The reverb filter is enabled only while its level is
		// above 0, and 20 frames back return it to 0 and off.
		Assert.Equal(10 * 1439f / 265 * 2, reverb.reverbLevel, 2);
		Assert.True(reverb.enabled);
		Program.Step(20, KeyCode.Y);
		Assert.Equal(0f, reverb.reverbLevel);
		Assert.False(reverb.enabled);

		Program.Step(10, KeyCode.J);
		// Distortion rises by 0.85 over the range while the echo's dry mix falls by 0.6. So at
		// full distortion the dry mix bottoms at 1 - 0.6 = 0.4, and at zero distortion it returns
		// to 1.
		Assert.Equal(10 * 0.85f / 265 * 2, distortion.distortionLevel, 4);
		Assert.Equal(1 - 10 * 0.6f / 265 * 2, echo.dryMix, 4);
		Program.Step(300, KeyCode.J);
		Assert.InRange(distortion.distortionLevel, 0.84f, 0.85f);
		Assert.Equal(0.4f, echo.dryMix);
		Program.Step(300, KeyCode.H);
		Assert.Equal(0f, distortion.distortionLevel);
		Assert.Equal(1f, echo.dryMix);
	}

	[Fact]
	public void KnobsTurnTwoDegreesAFrameAndStopAtTheirEnds() {
		NewGame();
		KeyCode[] plus = { KeyCode.Alpha7, KeyCode.U, KeyCode.J };
		KeyCode[] minus = { KeyCode.Alpha6, KeyCode.Y, KeyCode.H };
		for (int i = 0; i < 3; i++) {
			Transform knob = Find<Transform>("Knob" + (i + 1));
			Program.Step(10, plus[i]);
			// Each key turns its knob by -2 degrees a frame. Its ends are at -266 and +2, read as
			// raw sums.
			Assert.Equal(-20f, knob.eulerAngles.z);
			Program.Step(200, plus[i]);
			Assert.Equal(-266f, knob.eulerAngles.z);
			Program.Step(200, minus[i]);
			Assert.Equal(2f, knob.eulerAngles.z);
		}
	}

	[Fact]
	public void Level1ScoresFadersInWindowTimesEffectBonuses() {
		NewGame();
		MixLevel1();
		// 2500 for the faders times a 1.6 effect bonus gives 4000.
		Assert.Equal(4000f, ScoreInfo.Instance.score1, 2);
		// The same mix through the five-window scorer's third calculation, and an unmuted track in
		// its window on the per-track scorer.
		ScoreCalculator1 level = Find<ScoreCalculator1>("Score");
		// The multi scorer is handed level 1's own faders and knobs, so its third calculation must
		// match the 4000.
		ScoreCalculatorMulti multi = new GameObject("Multi").AddComponent<ScoreCalculatorMulti>();
		multi.whichCalc = 3;
		multi.volume1 = level.volume1;
		multi.volume2 = level.volume2;
		multi.volume3 = level.volume3;
		multi.volume4 = level.volume4;
		multi.volume5 = level.volume5;
		multi.delay = level.delay;
		multi.reverb = level.reverb;
		multi.compress = level.compress;
		GameObject track = new GameObject("Scored");
		// A track at 0.6 counts as one accepted track for the per-track scorer.
		track.AddComponent<AudioSource>().volume = 0.6f;
		ScoreScript scored = track.AddComponent<ScoreScript>();
		scored.whichTrack = 1;
		Program.Step(1);
		Assert.Equal(4000f, multi.scoreResult3, 2);
		Assert.Equal(1, scored.sumAccept);
		// Turning the delay knob lowers the bonus from 1.6 to 1.1.
		Program.Step(20, KeyCode.Alpha7);
		Assert.Equal(2500f * 1.1f, ScoreInfo.Instance.score1, 2);
		// 24 frames up take track 1 from 0.85 to 1.0, out of its window, which cuts the fader part
		// from 2500 to 2000.
		Program.Step(24, KeyCode.Q);
		Assert.Equal(2000f * 1.1f, ScoreInfo.Instance.score1, 2);
	}

	[Fact]
	public void Level2And3ScoreTheirOwnWindowsWithTheFaderEdgeCounting() {
		NewGame();
		MixLevel1();
		Program.Step(levelFrames);
		Assert.Equal(2, Application.loadedLevel);
		// Track 1 at the top of level 2's window, 0.8 to 1.0; all effects but distortion missed.
		Assert.Equal(500f * 0.6f, ScoreInfo.Instance.score2, 2);
		// These moves leave tracks 2 to 5 at 0.7, 0.45, 0.85 and 0.65, with the same reverb and
		// distortion as level 1, for 4000.
		Program.Step(48, KeyCode.S);
		Program.Step(88, KeyCode.D);
		Program.Step(24, KeyCode.F);
		Program.Step(56, KeyCode.G);
		Program.Step(10, KeyCode.U);
		Program.Step(50, KeyCode.J);
		Assert.Equal(4000f, ScoreInfo.Instance.score2, 2);
		Program.Step(levelFrames);
		Assert.Equal(3, Application.loadedLevel);
		// These moves leave the tracks at 0.85, 0.75, 0.65, 0.55 and 0.75 with no effects, which
		// gives 2500 × 0.6. Level 1's score is untouched.
		Program.Step(24, KeyCode.A);
		Program.Step(40, KeyCode.S);
		Program.Step(56, KeyCode.D);
		Program.Step(72, KeyCode.F);
		Program.Step(40, KeyCode.G);
		Assert.Equal(2500f * 0.6f, ScoreInfo.Instance.score3, 2);
		Assert.Equal(4000f, ScoreInfo.Instance.score1, 2);
	}

	[Fact]
	public void JudgeFaceFollowsTheLevelsScoreBandAndShowsFace0WhileCIsHeld() {
		NewGame();
		SpriteRenderer judge = Find<SpriteRenderer>("Judge");
		Assert.Equal("face1", judge.sprite.name);
		// Each step adds more of the mix, and the face follows the score's band. C shows face0
		// only on the frame it is held, and the band face returns on the next frame.
		string[] faces = { "face1", "face2", "face3", "face3", "face4", "face5" };
		KeyCode[] keys = { KeyCode.A, KeyCode.S, KeyCode.J, KeyCode.D, KeyCode.U, KeyCode.F };
		int[] frames = { 24, 40, 50, 56, 10, 40 };
		for (int i = 0; i < faces.Length; i++) {
			Program.Step(frames[i], keys[i]);
			Assert.Equal(faces[i], judge.sprite.name);
		}
		Program.Step(1, KeyCode.C);
		Assert.Equal("face0", judge.sprite.name);
		Program.Step(1);
		Assert.Equal("face5", judge.sprite.name);
		Program.Step(levelFrames);
		// Level 2 reads its own score, 300 with no moves.
		Assert.Equal("face1", Find<SpriteRenderer>("Judge").sprite.name);
	}

	[Fact]
	public void MoneyShowsWhatTheLevelsBeforeEarned() {
		NewGame();
		MixLevel1();
		Program.Step(levelFrames);
		// Level 2 shows level 1's 4000 with one decimal. Level 3 shows 4000 + 300 with none.
		Assert.Equal("4000.0", Text("MoneyText"));
		Program.Step(levelFrames);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("4300", Text("MoneyText"));
		Assert.Equal("4300", Text("EarnedText"));
	}

	[Fact]
	public void EachRoundUnder500CostsOneToleranceAndNoneLeftEndsTheGame() {
		NewGame();
		Assert.Equal(2, ScoreInfo.Instance.tolerance);
		Assert.Equal("2", Text("ToleranceText"));
		// With only track 1 moved, level 1 earns 300, under 500, which costs one of the two
		// tolerances. Level 2 unmixed then costs the last one, and the game-over scene follows,
		// where Space returns to the title.
		Program.Step(24, KeyCode.A);
		Program.Step(levelFrames);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("300", Text("EarnedText"));
		Assert.Equal("1", Text("ToleranceText"));
		Program.Step(levelFrames);
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(0, ScoreInfo.Instance.tolerance);
		Program.Step(1, KeyCode.Space);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void FinalScreenShowsTheSumOfTheThreeRoundsAndSpaceRestarts() {
		NewGame();
		MixLevel1();
		// MixLevel1 uses 245 of level 1's frames, so three more level lengths pass all three level
		// ends. The remaining frames stay on the final screen, which changes only on Space.
		Program.Step(3 * levelFrames);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, ScoreInfo.Instance.tolerance);
		Assert.Equal("kr. 4300,-", Text("Final"));
		Program.Step(1);
		Assert.Equal(4, Application.loadedLevel);
		Program.Step(1, KeyCode.Space);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LowPassFalls35AFrameInTheLast10Seconds() {
		NewGame();
		AudioLowPassFilter lowPass = Find<AudioLowPassFilter>("Timer");
		// A planner on a filter of its own fades it out over two bars once its last play is due.
		GameObject fade = new GameObject("Fade");
		AudioLowPassFilter fadePass = fade.AddComponent<AudioLowPassFilter>();
		MusicPlanner planner = fade.AddComponent<MusicPlanner>();
		planner.StartPlaying(AudioSettings.dspTime);
		// 1 + 3105 frames is about 51.77 s, so 50 s have been counted after the first bar and 10 s
		// are left. The next 10 frames lower the cutoff by 35 each, to 4650.
		Program.Step(3105);
		Assert.Equal(5000f, lowPass.cutoffFrequency);
		Program.Step(10);
		Assert.Equal(5000f - 10 * 35, lowPass.cutoffFrequency);
		Program.Step(305);
		Assert.Equal(5, planner.howManyPlays);
		float cutoff = fadePass.cutoffFrequency;
		Program.Step(1);
		// Once the planner has made its fifth play, its filter falls 22000 over two bars, about
		// 3.556 s. That is about 103.1 per frame.
		Assert.Equal(cutoff - 22000 / (60f / 135 * 4 * 2) / 60, fadePass.cutoffFrequency, 1);
		// The low-pass timer shuts its filter when its own countdown ends.
		LowpassTimer timer = new GameObject("Lowpass").AddComponent<LowpassTimer>();
		// One frame runs the new timer's Start. Then a countdown just above zero ends it on the
		// next frame.
		Program.Step(1);
		timer.countdown = 0.001f;
		Program.Step(1);
		Assert.Equal(0f, timer.lowPass.cutoffFrequency);
	}

	[Fact]
	public void HoldingVSweepsTheNoiseAndReleasingResetsIt() {
		NewGame();
		AudioSource source = Find<AudioSource>("Noise");
		AudioHighPassFilter highPass = Find<AudioHighPassFilter>("Noise");
		Assert.False(source.enabled);
		Assert.Equal(7000f, highPass.cutoffFrequency);
		Assert.Equal(0f, Program.noiseLevel);
		Program.Step(10, KeyCode.V);
		Assert.True(source.enabled);
		Assert.Equal(0.95f, source.volume, 4);
		// Holding V for 10 frames turns the noise on at 0.95 volume and lowers the high-pass by
		// 73.333 a frame. The peak level measured is between 0.5 and 1.
		Assert.Equal(7000f - 733.333f, highPass.cutoffFrequency, 1);
		Assert.InRange(Program.noiseLevel, 0.5f, 1f);
		float[] buffer = new float[1470];
		Engine.AudioFilterRead(Find<Transform>("Noise").gameObject, buffer, 2);
		// Both channels of each sample frame carry the same value, but successive sample frames
		// differ.
		for (int i = 0; i < buffer.Length; i += 2) Assert.Equal(buffer[i], buffer[i + 1]);
		Assert.NotEqual(buffer[0], buffer[2]);
		// The sweep reaches 0 within these 100 frames. The first frame released turns the source
		// off and restores the volume, the cutoff and a level of 0.
		Program.Step(100, KeyCode.V);
		Assert.Equal(0f, highPass.cutoffFrequency);
		Program.Step(1);
		Assert.False(source.enabled);
		Assert.Equal(1f, source.volume);
		Assert.Equal(7000f, highPass.cutoffFrequency);
		Assert.Equal(0f, Program.noiseLevel);
	}

	[Fact]
	public void CameraBobsUpAndBackOnEachHalfBeatFromOneBarIn() {
		NewGame();
		Transform camera = Find<Transform>("Main Camera");
		// The bob begins after the first bar of about 107 frames. It rises 0.025 by frame 111,
		// then alternates about every half beat, which is 60/135/2 s or about 13.3 frames.
		Program.Step(100);
		Assert.Equal(0f, camera.position.y);
		Program.Step(10);
		Assert.Equal(0.025f, camera.position.y, 4);
		Program.Step(14);
		Assert.Equal(0f, camera.position.y, 4);
		Program.Step(14);
		Assert.Equal(0.025f, camera.position.y, 4);
	}
}
