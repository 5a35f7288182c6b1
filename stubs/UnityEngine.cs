// Plain stand-in for Unity: the members that src/ calls, and Engine, the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.AI {
	/// <summary>
	/// SetDestination only stores the point here; the agent never moves, unlike Unity, whose agent
	/// walks a path there.
	/// </summary>
	public class NavMeshAgent : Component { public Vector3 destination; public void SetDestination(Vector3 d) => destination = d; }
}
namespace UnityEngine {
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}
	public record struct Ray(Vector3 origin, Vector3 direction);
	public struct RaycastHit { public Transform transform; }
	public static class Physics {
		// Each collider is a ball of radius 0.5; the nearest one ahead is hit.
		public static bool Raycast(Ray r, out RaycastHit hit) {
			hit = default;
			float best = 1e9f;
			foreach (var g in Engine.Scene.Where(g => g.GetComponent<Collider>() != null)) {
				var v = g.transform.position - r.origin;
				float t = Vector3.Dot(v, r.direction);
				if (t > 0 && t < best && Vector3.Dot(v, v) - t * t <= .25f) { best = t; hit.transform = g.transform; }
			}
			return hit.transform != null;
		}
	}
	public class GameObject {
		public string name, tag; public Transform transform; public bool activeSelf = true;
		internal List<Component> components = new();
		/// <summary>
		/// The second argument sets the tag here, while Unity's constructor takes component types
		/// after the name.
		/// </summary>
		public GameObject(string name, string tag = "Untagged") { this.name = name; this.tag = tag; transform = AddComponent<Transform>(); Engine.Scene.Add(this); }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); Engine.Send(c, "Awake"); return c; }
		public bool CompareTag(string t) => tag == t;
		public void SetActive(bool a) => activeSelf = a;
		public static GameObject Find(string n) => Engine.Scene.Find(g => g.name == n);
		public static GameObject[] FindGameObjectsWithTag(string t) => Engine.Scene.Where(g => g.tag == t).ToArray();
	}
	public class Component {
		public GameObject gameObject; public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Transform : Component {
		public Vector3 position, forward = new Vector3(0, 0, 1);
		/// <summary>
		/// Only the reference is stored: the child does not follow the parent's movement, as it
		/// would in Unity.
		/// </summary>
		public Transform parent; public void SetParent(Transform p) => parent = p;
		public void LookAt(Transform t) { var d = t.position - position; float m = MathF.Sqrt(Vector3.Dot(d, d)); forward = new Vector3(d.x / m, d.y / m, d.z / m); }
	}
	public class MonoBehaviour : Component {
		internal bool started;
		internal List<(IEnumerator e, float at)> routines = new();
		public static void print(object m) => Console.WriteLine(m);
		public void StartCoroutine(string m) => Resume((IEnumerator)Engine.Send(this, m));
		/// <summary>
		/// Every yield must be a WaitForSeconds here, or the cast throws; Unity also accepts null.
		/// </summary>
		internal void Resume(IEnumerator e) { if (e.MoveNext()) routines.Add((e, Engine.Time + ((WaitForSeconds)e.Current).seconds)); }
	}
	/// <summary>
	/// The viewport point is ignored and the ray always runs along forward, whereas Unity aims it
	/// through that point.
	/// </summary>
	public class Camera : Component { public Ray ViewportPointToRay(Vector3 p) => new Ray(transform.position, transform.forward); }
	public class MeshRenderer : Component { public bool enabled = true; }
	public class Collider : Component { }
	public class BoxCollider : Collider { public bool isTrigger; }
	public class ParticleSystem : Component { public bool loop = true; }
	public class Animation : Component { public string clip; public void Play(string c) => clip = c; }
	public record WaitForSeconds(float seconds);
	public static class Engine {
		public static List<GameObject> Scene = new(); public static float Time;
		public static void Frame(float seconds) {
			Time += seconds;
			var all = Scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in all.Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
			foreach (var b in all) Send(b, "Update");
			foreach (var b in all) foreach (var r in b.routines.Where(r => r.at <= Time).ToList()) { b.routines.Remove(r); b.Resume(r.e); }
		}
		public static object Send(Component c, string message, params object[] args) =>
			c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
	}
}
