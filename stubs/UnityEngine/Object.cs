// Stand-in for the Unity engine, which no registry serves: it holds only the members the game's
// scripts call, plus the engine's own part (Engine.cs). Art and sound are blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool kept;

		/// <summary>
		/// Only the object passed in is flagged. Passing a component therefore leaves its
		/// GameObject to be cleared on the next load, unlike Unity, which keeps the component's
		/// whole GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			target.kept = true;
		}
	}

	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject, new() {
			return new T();
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		// Adds the [RequireComponent] types the object lacks first, then calls the script's Awake.
		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(required.type) == null) AddComponent(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		// This object first, then its children.
		public T GetComponentInChildren<T>() where T : Component {
			List<T> found = new List<T>();
			Collect(found);
			return found.Count > 0 ? found[0] : null;
		}

		internal void Collect<T>(List<T> found) where T : Component {
			foreach (Component component in components) {
				if (component is T) found.Add((T)component);
			}
			foreach (Transform child in transform.children) child.gameObject.Collect(found);
		}

		// This object first, then its parents.
		public T GetComponentInParent<T>() where T : Component {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>();
			gameObject.Collect(found);
			return found.ToArray();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		// The turns made with Rotate, kept so the host can show them.
		public Vector3 eulerAngles;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		/// <summary>
		/// The angles are simply added with no wrap, so a knob here reads -266. Unity instead
		/// applies the turn to the rotation and reads eulerAngles back between 0 and 360.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			eulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal Type type;

		public RequireComponent(Type requiredComponent) {
			type = requiredComponent;
		}
	}

	public class Camera : Behaviour { }

	public class TextMesh : Component {
		public string text;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Rigidbody2D : Component {
		/// <summary>
		/// This sets the position at once, whereas Unity moves the body during the next physics
		/// step.
		/// </summary>
		public void MovePosition(Vector3 position) {
			transform.position = position;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a) {
			return a * d;
		}

		public void Normalize() {
			float length = (float)Math.Sqrt(x * x + y * y + z * z);
			this = length > 1E-05f ? this * (1 / length) : new Vector3(0, 0, 0);
		}
	}
}
