// A stand-in for the Unity engine, not the engine: what src/ calls, and frames, messages and keys
// for a host. No physics, drawing or sound: collisions are the host's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object {
	public virtual string name { get; set; }

	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		var copy = new GameObject(original.name + "(Clone)");
		// Only this object's own components are copied, shallowly, and its children are not,
		// unlike Unity, which clones the whole hierarchy.
		foreach (var c in ((GameObject)original).components.Where(c => c is not Transform)) {
			var n = (Component)c.MemberwiseClone();
			n.gameObject = copy;
			copy.components.Add(n);
		}
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}

	// Takes effect at frame end.
	public static void Destroy (Object obj) => GameObject.dead.Add((GameObject)obj);
}

public class GameObject : Object {
	public static List<GameObject> live = new();
	internal static List<GameObject> dead = new();
	static HashSet<MonoBehaviour> started = new();
	internal List<Component> components = new();
	public Transform transform;

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		live.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

	public static GameObject Find (string name) => live.Find(g => g.name == name);

	/// <summary>
	/// A message that no behaviour handles is dropped silently here, unlike Unity, which logs an
	/// error by default.
	/// </summary>
	public void SendMessage (string methodName, object value) {
		foreach (var b in components.OfType<MonoBehaviour>())
			b.Call(methodName, value);
	}

	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		// Each behaviour's Start runs right before its own first Update, unlike Unity, which runs
		// every pending Start before that frame's Updates.
		foreach (var b in live.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>())) {
			if (started.Add(b))
				b.Call("Start");
			b.Call("Update");
		}
		foreach (var g in dead) {
			live.Remove(g);
			live.ForEach(o => o.transform.children.Remove(g.transform));
		}
		dead.Clear();
		Input.taps.Clear();
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public override string name => gameObject.name;
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public Animation animation => GetComponent<Animation>();
	public AudioSource audio => GetComponent<AudioSource>();
	public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	internal void Call (string method, object value = null) {
		var m = GetType().GetMethod(method, Public | NonPublic | Instance);
		m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
	}
}

public class Transform : Component {
	internal List<Transform> children = new();
	public Vector3 position;
	public Quaternion rotation;
	// Parents carry no children here: local is world.
	public Vector3 localPosition { get => position; set => position = value; }

	public void SetParent (Transform parent) => parent.children.Add(this);

	public Transform GetChild (int index) => children[index];
}

public struct Vector3 (float x, float y, float z) {
	public float x = x, y = y, z = z;
}

public struct Vector2 (float x, float y) {
	public float x = x, y = y;
	public static Vector2 up => new(0, 1);
	public static Vector2 operator * (Vector2 a, float d) => new(a.x * d, a.y * d);
}

public struct Quaternion {}
public class Sprite : Object {}
public class SpriteRenderer : Component { public Sprite sprite; }
public class Collider2D : Component {}
public class Collision2D { public Collider2D collider; }

public class Rigidbody2D : Component {
	public Vector2 velocity;
	// A mass of 1, pushed for one frame.
	public void AddForce (Vector2 force) => velocity = new(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
}

public class Animation : Component {
	public bool isPlaying;
	/// <summary>
	/// Any name plays and returns true here, unlike Unity, which returns false when no clip of that
	/// name exists.
	/// </summary>
	public bool Play (string animation) => isPlaying = true;
}

public class AudioSource : Component {
	public bool isPlaying;
	public void Play () => isPlaying = true;
}

// A tap is down and up in one frame; an axis holds until set again.
public static class Input {
	public static HashSet<string> taps = new();
	public static Dictionary<string, float> axes = new();
	public static bool GetButtonDown (string buttonName) => taps.Contains(buttonName);
	public static bool GetButtonUp (string buttonName) => taps.Contains(buttonName);
	public static float GetAxis (string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time {
	public static float deltaTime;
}

public static class Mathf {
	// A critically damped spring, solved exactly: it settles in about smoothTime.
	public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
		float w = 2 / smoothTime, x = current - target, e = MathF.Exp(-w * Time.deltaTime);
		float k = (currentVelocity + w * x) * Time.deltaTime;
		currentVelocity = (currentVelocity - w * k) * e;
		return target + (x + k) * e;
	}
}

public static class Debug {
	public static void Log (object message) => Console.WriteLine(message);
}

public static class Application {
	public static string loadedLevelName;

	// No levels are written: the name is kept, and this level ends at frame end.
	public static void LoadLevel (string name) {
		loadedLevelName = name;
		GameObject.dead.AddRange(GameObject.live);
	}
}
