// The host's part of the engine while a scene runs: touches between colliders passed on as trigger
// and collision messages, frames stepped, and the player's driving.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>Colliders whose objects are closer than this touch.</summary>
	public const float Reach = 1f;
	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

	/// <summary>Loads a scene of the build list and runs its first frame.</summary>
	public static void Load (string scene)
	{
		Application.LoadLevel (Scenes.Index (scene));
		Frame ();
		Frame ();
	}

	/// <summary>
	/// One frame: each pair of colliders that touch, on active objects in different hierarchies,
	/// gets OnTriggerEnter, OnTriggerStay and OnTriggerExit where one is a trigger, else
	/// OnCollisionEnter; then the engine steps.
	/// </summary>
	public static void Frame ()
	{
		var live = Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<Collider> ()).Where (c => c.enabled).ToList ();
		var now = new HashSet<(Collider, Collider)> ();
		for (int i = 0; i < live.Count; i++) {
			for (int j = i + 1; j < live.Count; j++) {
				if (Vector3.Distance (live [i].transform.position, live [j].transform.position) < Reach && !Within (live [i].transform, live [j].transform) && !Within (live [j].transform, live [i].transform)) {
					now.Add ((live [i], live [j]));
				}
			}
		}
		foreach (var (a, b) in now) {
			if (a.isTrigger || b.isTrigger) {
				Send (a, b, touching.Contains ((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
			} else if (!touching.Contains ((a, b)) && Touchable (a) && Touchable (b)) {
				a.gameObject.SendMessage ("OnCollisionEnter", new Collision (b.gameObject));
				b.gameObject.SendMessage ("OnCollisionEnter", new Collision (a.gameObject));
			}
		}
		foreach (var (a, b) in touching.Where (pair => !now.Contains (pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger))) {
			Send (a, b, "OnTriggerExit");
		}
		touching = now;
		Engine.Step ();
	}

	static bool Within (Transform t, Transform root)
	{
		for (; t != null; t = t.parent) {
			if (t == root) {
				return true;
			}
		}
		return false;
	}

	static bool Touchable (Collider c) => c.enabled && c.gameObject.activeInHierarchy && Engine.Objects.Contains (c.gameObject);

	static void Send (Collider a, Collider b, string message)
	{
		if (Touchable (a) && Touchable (b)) {
			a.gameObject.SendMessage (message, b);
			b.gameObject.SendMessage (message, a);
		}
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Frame ();
		}
	}

	/// <summary>Steps frames until done holds; a run that never gets there fails.</summary>
	public static void Until (Func<bool> done, int frames = 5000)
	{
		for (int i = 0; !done (); i++) {
			if (i == frames) {
				throw new TimeoutException ("Not reached in " + frames + " frames");
			}
			Frame ();
		}
	}

	/// <summary>Drives the player's vehicle straight to a point at speed (km/h), then stops there for a frame.</summary>
	public static void Drive (Vector3 to, float speed = 30f)
	{
		var vehicle = GameObject.FindGameObjectWithTag ("Player");
		var controller = vehicle.GetComponent<RCC_CarControllerV3> ();
		while (Vector3.Distance (vehicle.transform.position, to) > 0f) {
			controller.speed = speed;
			vehicle.transform.position = Vector3.MoveTowards (vehicle.transform.position, to, speed / 3.6f * Engine.FrameLength);
			Frame ();
		}
		controller.speed = 0f;
		Frame ();
	}
}
