// Stand-in for the Unity engine's audio: the values the scripts set and read, no sound.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		float level = 1;
		public bool mute;
		public AudioClip clip;
		public bool playOnAwake = true;
		// Which clip PlayScheduled set to start at which dsp time: the music plan.
		public List<(AudioClip clip, double time)> scheduled = new List<(AudioClip clip, double time)>();

		public float volume {
			get { return level; }
			set { level = Math.Max(0f, Math.Min(1f, value)); }
		}

		public void PlayScheduled(double time) {
			scheduled.Add((clip, time));
		}
	}

	public class AudioSettings {
		public static double dspTime { get; internal set; }
	}

	public class AudioLowPassFilter : Behaviour {
		public float cutoffFrequency = 5000;
	}

	public class AudioHighPassFilter : Behaviour {
		public float cutoffFrequency = 5000;
	}

	public class AudioDistortionFilter : Behaviour {
		public float distortionLevel = 0.5f;
	}

	public class AudioEchoFilter : Behaviour {
		public float wetMix = 1;
		public float dryMix = 1;
	}

	public class AudioReverbFilter : Behaviour {
		public float reverbLevel = 0;
	}
}
