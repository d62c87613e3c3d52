// Stand-in for the Unity engine: only the UnityEngine members that src/ and example/ call, each doing
// its plain work, and a frame loop that runs Update and LateUpdate as Unity does. It renders nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3})", x, y); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen {
		/// <summary>
		/// Settable here; in Unity, Screen.height is read-only.
		/// </summary>
		public static int height { get; set; }
	}

	public static class Random {
		static readonly System.Random rng = new System.Random();
		/// <summary>
		/// This stub never returns the upper bound, unlike Unity's float Range, which includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public class Transform {
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 eulerAngles { get; private set; }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
		/// <summary>
		/// Adds the angles to eulerAngles without bounds, so −10 stays −10; Unity rotates by
		/// quaternion and reports angles in 0 to 360, so it would give 350.
		/// </summary>
		public void Rotate(float x, float y, float z) { eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z); }
	}

	public class Material {
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset { get; set; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Light : Behaviour {
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component {
		public string text { get; set; } = "";
	}

	public class Renderer : Component {
		public Material[] materials { get; } = { new Material() };
		/// <summary>
		/// Gives the shared first material; Unity's renderer.material makes a copy for that
		/// renderer on first use.
		/// </summary>
		public Material material { get { return materials[0]; } }
	}

	public class MeshRenderer : Renderer { }

	public class GameObject {
		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		readonly List<Component> components = new List<Component>();
		public string name;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject { get { return this; } }
		public Light light { get { return GetComponent<Light>(); } }

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m) Engine.behaviours.Add(m);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T>() where T : Component {
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}

		// Calls methodName, public or private, on each MonoBehaviour here that has it, as
		// UnitySendMessage does; a receiver's exception reaches the caller as it was thrown.
		public void SendMessage(string methodName, object value) {
			bool received = false;
			foreach (MonoBehaviour m in GetComponents<MonoBehaviour>()) {
				MethodInfo method = m.GetType().GetMethod(methodName, AnyInstance);
				if (method == null) continue;
				received = true;
				try {
					method.Invoke(m, new[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			// Throws here, while Unity's SendMessage by default only logs an error when no
			// receiver has the method.
			if (!received)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	// What Unity's player loop does with a scene: holds its objects, and runs each frame.
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		// Drops the objects of the scene before, as loading a new scene does, and starts time at 0.
		public static void NewScene() {
			objects.Clear();
			behaviours.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
		}

		// Advances Time by deltaTime, then runs Update, then LateUpdate of every enabled
		// MonoBehaviour on an active object, in the order they were added.
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Run("Update");
			Run("LateUpdate");
		}

		static void Run(string methodName) {
			foreach (MonoBehaviour m in behaviours.ToArray())
				if (m.enabled && m.gameObject.activeSelf)
					m.GetType().GetMethod(methodName, GameObject.AnyInstance, null, Type.EmptyTypes, null)?.Invoke(m, null);
		}
	}
}
