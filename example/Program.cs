/*
 * Runs the game from standard input and prints what the game shows. Main loads scene 0, then reads
 * lines until input ends, turning each line into a set of held keys and a frame count. Step runs
 * that many engine frames with the same keys held. After each frame it measures the peak level of
 * the Noise object's audio chain into noiseLevel. Screen and Shows then write one line built from
 * the loaded level, each object's visible state and the score record. noiseLevel is the only state
 * shared here: Step writes it and Shows reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The engine host: reads lines of held keys (as KeyCode spells them) and an optional number of
/// frames, steps the frames at 60 a second and prints one line of what is on screen after each.
/// </summary>
public static class Program {

	/// <summary>
	/// The same 1/60 s goes to every engine frame, so the frame counts in the tests convert to
	/// seconds by dividing by 60.
	/// </summary>
	public const float frameTime = 1f / 60;
	// The level of the noise buffer passed through the chain in the last frame.
	public static float noiseLevel;

	public static void Main() {
		Scenes.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null) {
			List<KeyCode> keys = new List<KeyCode>();
			int frames = 1;
			string unknown = null;
			// A number sets the frame count, and the last number on the line wins. For example, "A
			// 24" holds A for 24 frames. int.TryParse runs first, so a numeric word never reaches
			// the key parse. IsDefined then rejects any value the enum does not name.
			foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
				KeyCode key;
				int count;
				if (int.TryParse(word, out count)) frames = count;
				else if (Enum.TryParse(word, out key) && Enum.IsDefined(key)) keys.Add(key);
				else unknown = word;
			}
			// One unknown word drops the whole line: no frames run and no screen line is printed,
			// only this message. For example, "Foo A" holds nothing.
			if (unknown != null) {
				Console.WriteLine("unknown key: " + unknown);
				continue;
			}
			Step(frames, keys.ToArray());
			Console.WriteLine(Screen());
		}
	}

	public static void Step(int frames, params KeyCode[] keys) {
		// The keys stay held for every frame of the line. A key that was already held on the
		// previous frame therefore gives no new key-down.
		for (int i = 0; i < frames; i++) {
			Engine.Frame(frameTime, keys);
			// This is cleared every frame, so the value printed is the last frame's level, and it
			// stays 0 while the noise source is off.
			noiseLevel = 0;
			GameObject noise = Engine.objects.Find(o => o.name == "Noise");
			if (noise != null && noise.GetComponent<AudioSource>().enabled) {
				// A frame's worth of 44.1 kHz stereo silence.
				float[] buffer = new float[44100 / 60 * 2];
				Engine.AudioFilterRead(noise, buffer, 2);
				foreach (float sample in buffer) noiseLevel = Math.Max(noiseLevel, Math.Abs(sample));
			}
		}
	}

	public static string Screen() {
		string screen = "scene " + Application.loadedLevel;
		foreach (GameObject o in Engine.objects) {
			string shown = Shows(o);
			// Objects with nothing to show are left out, and the rest appear in the order they
			// were created.
			if (shown != "") screen += " | " + o.name + shown;
		}
		ScoreInfo info = ScoreInfo.Instance;
		return screen + " | scores " + info.score1 + " " + info.score2 + " " + info.score3 + " tolerance " + info.tolerance;
	}

	static string Shows(GameObject o) {
		string shown = "";
		TextMesh text = o.GetComponent<TextMesh>();
		if (text != null) shown += " \"" + text.text + "\"";
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		if (sprite != null && sprite.sprite != null) shown += " " + sprite.sprite.name;
		if (o.GetComponent<Rigidbody2D>() != null || o.GetComponent<Camera>() != null) shown += " height " + o.transform.position.y.ToString("f3");
		if (o.GetComponent<KnobRotation>() != null) shown += " turn " + o.transform.eulerAngles.z;
		AudioSource audio = o.GetComponent<AudioSource>();
		if (audio != null) shown += " volume " + audio.volume.ToString("f3") + (audio.mute ? " muted" : "") + (audio.enabled ? "" : " off");
		AudioLowPassFilter lowPass = o.GetComponent<AudioLowPassFilter>();
		if (lowPass != null) shown += " low-pass " + lowPass.cutoffFrequency.ToString("f0");
		AudioHighPassFilter highPass = o.GetComponent<AudioHighPassFilter>();
		if (highPass != null) shown += " high-pass " + highPass.cutoffFrequency.ToString("f0");
		AudioEchoFilter echo = o.GetComponent<AudioEchoFilter>();
		if (echo != null) shown += " echo wet " + echo.wetMix.ToString("f3") + " dry " + echo.dryMix.ToString("f3");
		AudioReverbFilter reverb = o.GetComponent<AudioReverbFilter>();
		if (reverb != null) shown += " reverb " + reverb.reverbLevel.ToString("f0") + (reverb.enabled ? "" : " off");
		AudioDistortionFilter distortion = o.GetComponent<AudioDistortionFilter>();
		if (distortion != null) shown += " distortion " + distortion.distortionLevel.ToString("f3");
		// This prints the level that Step last measured, not anything this object holds.
		if (o.GetComponent<NoiseGenerator>() != null) shown += " noise " + noiseLevel.ToString("f2");
		return shown;
	}
}
