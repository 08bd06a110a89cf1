// A plain stand-in for the Unity engine: no rendering, no physics, only what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
using static System.MathF;
using Q = System.Numerics.Quaternion;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Here the copy is a new empty object named name + "(Clone)"; Unity copies the original's
		/// components and transform.
		/// </summary>
		public static GameObject Instantiate(GameObject original) => new() { name = original.name + "(Clone)" };
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = [];

		public GameObject() {
			transform = new() { gameObject = this };
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour script) {
				Engine.added.Add(script);
			}
			return component;
		}

		/// <summary>
		/// A method that no script has is skipped silently here, while Unity's SendMessage reports
		/// an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>()) {
				Engine.Call(script, methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => [.. gameObject.components.OfType<T>(), .. transform.children.SelectMany(c => c.GetComponentsInChildren<T>())];
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(new());
		internal List<Transform> children = [];
		/// <summary>
		/// Only records the child; its position stays independent, whereas in Unity a child moves
		/// with its parent.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.coroutines.Add(routine);
			}
		}
	}

	// The player loop, the host's part.
	public static class Engine {
		internal static List<MonoBehaviour> scripts = [], added = [];
		internal static List<IEnumerator> coroutines = [];

		public static void LoadScene() {
			scripts.Clear();
			added.Clear();
			coroutines.Clear();
		}

		internal static void Call(object target, string methodName, params object[] args) =>
			target.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(target, args);

		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> loaded = [.. added];
			added.Clear();
			scripts.AddRange(loaded);
			// New scripts get Awake and OnEnable only here, at the start of the next frame, and
			// Start is never called; Unity runs Awake and OnEnable inside AddComponent and Start
			// before the first Update.
			loaded.ForEach(s => Call(s, "Awake"));
			loaded.ForEach(s => Call(s, "OnEnable"));
			while (Time.fixedTime < Time.time) {
				Time.fixedTime += Time.fixedDeltaTime;
				scripts.ForEach(s => Call(s, "FixedUpdate"));
			}
			IEnumerator[] waiting = [.. coroutines];
			scripts.ForEach(s => Call(s, "Update"));
			// Each coroutine advances one step per frame whatever it yields; Unity waits as the
			// yielded instruction asks.
			coroutines.RemoveAll(routine => waiting.Contains(routine) && !routine.MoveNext());
		}
	}

	public static class Time {
		public static float deltaTime, time, fixedTime, fixedDeltaTime = 0.02f;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 right => new(1, 0, 0);
		public static Vector3 up => new(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
		public static Vector3 operator *(float f, Vector3 a) => a * f;
		public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
	}

	public struct Quaternion {
		Q q;
		public static Quaternion Euler(Vector3 e) => new() { q = Q.CreateFromYawPitchRoll(e.y * PI / 180, e.x * PI / 180, e.z * PI / 180) };
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new() { q = Q.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
		public Vector3 eulerAngles => new(
			Degrees(Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
			Degrees(Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
			Degrees(Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
		static float Degrees(float radians) => (radians * 180 / PI % 360 + 360) % 360;
	}

	public static class Mathf {
		public static float Sin(float f) => MathF.Sin(f);
	}

	public class Rigidbody2D : Component {
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity += force * Time.fixedDeltaTime;
	}

	public class Collider2D : Component { }
	public class CircleCollider2D : Collider2D {
		public float radius;
	}
	public class Material : Object { }
	public class MeshRenderer : Component {
		public Material material;
	}
	public class LineRenderer : Component {
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}
	public class AnimationCurve { }
}
