/*
 * Builds each scene of the game from code whenever the engine loads a level. Load registers Build
 * as the engine's scene loader once. After that, every later load, including the one a script
 * requests by level number at the end of a frame, comes back through Build. Build picks the scene
 * by number, and any number outside 0 to 5 adds no objects. Level wires a mixing scene: a Timer
 * holding the countdown and five music tracks with their faders, five fader caps, a camera
 * carrying the effect knobs, three knob objects, a score calculator for the level, a judge face, a
 * money counter, the earned texts and a noise sweep.
 */
using UnityEngine;

/// <summary>
/// The scene loader: builds scene 0 (title), 1 to 3 (the mixing levels), 4 (final screen) and 5
/// (game over) from the scripts, as the engine loads them from the game's scenes.
/// </summary>
public static class Scenes {

	public static void Load(int level) {
		// This must be set before LoadScene, because LoadScene calls the loader straight away and
		// every later level change reuses it.
		Engine.sceneLoader = Build;
		Engine.LoadScene(level);
	}

	static void Build(int level) {
		if (level == 0) {
			new GameObject("Title").AddComponent<StartGame>();
		}
		if (level >= 1 && level <= 3) {
			Level(level);
		}
		if (level == 4) {
			Text("Final").gameObject.AddComponent<EarnedFinal>();
			new GameObject("Restart").AddComponent<Restart>();
		}
		if (level == 5) {
			new GameObject("Game over").AddComponent<Restart>();
		}
	}

	static void Level(int level) {
		// The Timer comes first, so its DspTimeScript starts the planners before the faders read them.
		GameObject timer = new GameObject("Timer");
		CountdownTimer countdown = timer.AddComponent<CountdownTimer>();
		timer.AddComponent<AudioLowPassFilter>();
		timer.AddComponent<DspTimeScript>();
		timer.AddComponent<timedLowPass>().counting = countdown;

		// These are kept so the score calculator can be given all five faders. Index i holds track
		// i + 1.
		FaderVolumev2[] volumes = new FaderVolumev2[5];
		for (int i = 0; i < 5; i++) {
			GameObject track = new GameObject("Track" + (i + 1));
			track.transform.parent = timer.transform;
			// Each track gets its own blank clip, so a test can tell the tracks' schedules apart
			// by clip identity.
			track.AddComponent<MusicPlanner>().track = new AudioClip();
			volumes[i] = track.AddComponent<FaderVolumev2>();
			volumes[i].whichTrack = i + 1;
		}
		for (int i = 0; i < 5; i++) {
			GameObject cap = new GameObject("Cap" + (i + 1));
			cap.AddComponent<Rigidbody2D>();
			CombiFader fader = cap.AddComponent<CombiFader>();
			fader.whichTrack = i + 1;
			fader.countdown = countdown;
		}

		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraBob>();
		DelayKnob delay = camera.AddComponent<DelayKnob>();
		ReverbKnob reverb = camera.AddComponent<ReverbKnob>();
		DistortionKnobWithVolCompensation compress = camera.AddComponent<DistortionKnobWithVolCompensation>();
		for (int i = 1; i <= 3; i++) {
			new GameObject("Knob" + i).AddComponent<KnobRotation>().whichKnob = i;
		}

		GameObject scoreObject = new GameObject("Score");
		// The three calculator types are assigned through dynamic, so the field assignments below
		// bind at run time by name. A calculator lacking one of these fields fails only when its
		// level is built. The cast gives the nested conditional the common type MonoBehaviour.
		dynamic score = level == 1 ? scoreObject.AddComponent<ScoreCalculator1>()
			: level == 2 ? (MonoBehaviour)scoreObject.AddComponent<ScoreCalculator2>() : scoreObject.AddComponent<ScoreCalculator3>();
		score.volume1 = volumes[0];
		score.volume2 = volumes[1];
		score.volume3 = volumes[2];
		score.volume4 = volumes[3];
		score.volume5 = volumes[4];
		score.delay = delay;
		score.reverb = reverb;
		score.compress = compress;

		GameObject judge = new GameObject("Judge");
		judge.AddComponent<SpriteRenderer>();
		HolgerMimics mimics = judge.AddComponent<HolgerMimics>();
		// This fills the sprites array that HolgerMimics already holds when AddComponent returns,
		// naming each slot face0, face1 and so on. The host prints these names, and the tests read
		// them.
		for (int i = 0; i < mimics.sprites.Length; i++) {
			mimics.sprites[i] = new Sprite { name = "face" + i };
		}

		GameObject money = new GameObject("Money");
		money.AddComponent<MoneyCounter>();
		// The text becomes a child of Money, so it is found below the Money object's transform.
		Text("MoneyText").transform.parent = money.transform;

		GameObject earnedObject = new GameObject("Earned");
		dynamic earned = level == 1 ? earnedObject.AddComponent<EarnedLevel1>()
			: level == 2 ? (MonoBehaviour)earnedObject.AddComponent<EarnedLevel2>() : earnedObject.AddComponent<EarnedLevel3>();
		earned.text = Text("EarnedText");
		earned.toleranceText = Text("ToleranceText");

		GameObject noise = new GameObject("Noise");
		AudioSource source = noise.AddComponent<AudioSource>();
		AudioHighPassFilter highPass = noise.AddComponent<AudioHighPassFilter>();
		noise.AddComponent<NoiseGenerator>();
		// The sweep is wired to the high-pass, the source and the level's countdown, so it never
		// has to look them up.
		NoiseSweep sweep = noise.AddComponent<NoiseSweep>();
		sweep.highPass = highPass;
		sweep.audioSource = source;
		sweep.count = countdown;
	}

	static TextMesh Text(string name) {
		return new GameObject(name).AddComponent<TextMesh>();
	}
}
