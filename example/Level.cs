// The start, doing the engine's part: builds a level's scene and plays its frames.
using System;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.AI;

public static class Level {
	/// <summary>
	/// Finds the object by name and returns its first component of type T; an unknown name makes
	/// Find give null and this call throw NullReferenceException, while a missing component gives
	/// null.
	/// </summary>
	public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
	/// <summary>
	/// Fakes a trigger contact by calling c's OnTriggerEnter, if it has one, through reflection
	/// with the named object's Collider; positions are never checked.
	/// </summary>
	public static void Touch(Component c, string other) => Engine.Send(c, "OnTriggerEnter", Get<Collider>(other));
	/// <summary>
	/// The BoxCollider matters: Physics.Raycast only considers objects that have a Collider.
	/// </summary>
	static Transform Solid(string name, string tag, float x, float z) {
		var t = new GameObject(name, tag).AddComponent<BoxCollider>().transform;
		t.position = new Vector3(x, 0, z);
		return t;
	}
	/// <summary>
	/// Clearing Engine.Scene gives each call a fresh level, but Engine.Time is not reset and keeps
	/// counting across loads.
	/// </summary>
	public static void Load(string arguments) {
		Engine.Scene.Clear();
		// Set before any component is added, because AddComponent sends Awake at once.
		MadLevel.arguments = arguments;
		new GameObject("Helicopter");
		var cam = new GameObject("Camera");
		var look = cam.AddComponent<LookAtTargetController>();
		look.Target = new[] { Solid("Building0", "BuiTag", 0, 10), Solid("Building1", "BuiTag", 10, 10) };
		foreach (var b in look.Target) b.gameObject.AddComponent<MeshRenderer>();
		look.endT = new[] { Solid("Enemy0", "Enemy", -10, 10), Solid("Enemy1", "Enemy", -10, 0) };
		cam.AddComponent<Camera>();
		cam.AddComponent<CamTrig>().Maincam = cam.transform;
		var cargo = Solid("Cargo", "Untagged", 0, -5).gameObject;
		cargo.GetComponent<BoxCollider>().isTrigger = true;
		cargo.AddComponent<ParticleSystem>();
		var canvas = new GameObject("Canvas");
		canvas.SetActive(false);
		cargo.AddComponent<LifterC>().canvasLift = canvas;
		Solid("Car", "Car", 0, -5);
		var police = new GameObject("Police");
		police.AddComponent<Animation>();
		police.AddComponent<NavMeshAgent>();
		police.AddComponent<Police>().agentWayC = Enumerable.Range(0, 5).Select(i => Solid("Way" + i, "Next", i, -10)).ToArray();
	}
	public static void Main(string[] args) {
		// With no argument the level loads with "0".
		Load(args.FirstOrDefault() ?? "0");
		var police = Get<Police>("Police");
		for (int i = 0; i < 6; i++) {
			Engine.Frame(1);
			var way = police.agentWayC[police.Next].gameObject.name;
			Console.WriteLine($"{Engine.Time}s {way} {GameObject.Find("Canvas").activeSelf}");
			// Touching the current waypoint each second moves the police on, and the Car touch on
			// the first pass lifts the cargo.
			Touch(police, way);
			if (i == 0) Touch(Get<LifterC>("Cargo"), "Car");
		}
	}
}
