// Stand-in for the Unity engine's own part: the scene's objects, the frame loop, input, clocks and
// scene loading. The host (example/) builds the scenes and calls Frame once a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode {
		None, Space, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7,
		A, C, D, E, F, G, H, J, Q, R, S, T, U, V, W, Y
	}

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		// The host's loader: builds scene n from the scripts.
		public static Action<int> sceneLoader;

		// The scene's objects go, but for those kept by DontDestroyOnLoad, and scene n is built.
		public static void LoadScene(int level) {
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevel = level;
			Application.pendingLevel = -1;
			sceneLoader(level);
		}

		public static void Frame(float deltaTime, ICollection<KeyCode> held) {
			Input.previous = Input.held;
			Input.held = new HashSet<KeyCode>(held);
			Time.deltaTime = deltaTime;
			AudioSettings.dspTime += deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray()) {
				foreach (Component component in o.components) {
					if (component is MonoBehaviour) scripts.Add((MonoBehaviour)component);
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) {
					script.started = true;
					Send(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.enabled) Send(script, "Update");
			}
			if (Application.pendingLevel >= 0) LoadScene(Application.pendingLevel);
		}

		// The audio thread's part: passes a sample buffer through the object's scripts.
		public static void AudioFilterRead(GameObject target, float[] data, int channels) {
			foreach (Component component in target.components) Send(component, "OnAudioFilterRead", data, channels);
		}

		internal static void Send(Component target, string message, params object[] args) {
			MethodInfo method = target is MonoBehaviour ? target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (method != null) method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Input {
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> previous = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key) {
			return held.Contains(key) && !previous.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		internal static int pendingLevel = -1;

		// Takes effect when the frame ends.
		public static void LoadLevel(int index) {
			pendingLevel = index;
		}
	}

	public static class Debug {
		// The engine's log, on standard error, so standard output stays the screen.
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
