// Stands in for the Unity engine: what the scripts call, and the player's frame loop; no physics, joints or rendering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.Math;

namespace UnityEngine;

public class Object
{
	/// <summary>
	/// Only GameObjects leave the scene, at frame end and without their children; destroying a
	/// component here does nothing, while Unity removes it.
	/// </summary>
	public static void Destroy(Object obj) => Host.destroyed.Add(obj);

	// The copy is active, its components cloned with their field values.
	public static void Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		var source = ((Component)original).gameObject;
		// The copy keeps the source's name, where Unity appends "(Clone)"; Unity also accepts a
		// GameObject and returns the copy, neither of which this stub does.
		var copy = new GameObject(source.name) { tag = source.tag };
		foreach (var component in source.components.Skip(1))
			copy.Attach((Component)component.MemberwiseClone());
		(copy.transform.position, copy.transform.rotation) = (position, rotation);
	}
}

public class GameObject : Object
{
	public string name, tag;
	public bool activeSelf { get; private set; } = true;
	internal List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		AddComponent<Transform>();
		Host.scene.Add(this);
	}

	public Transform transform => (Transform)components[0];

	/// <summary>
	/// Only this object's flag changes, so its children keep running and can still be found, unlike
	/// Unity; no OnEnable or OnDisable is called.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

	internal Component Attach(Component component)
	{
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public static GameObject Find(string name) => Host.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;

	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine) => Host.Run(routine);

	public static void print(object message) => Debug.Log(message);
}

public class WaitForSeconds(float seconds)
{
	internal float seconds = seconds;
}

// A sphere of radius 1 around its object's position.
public class Collider : Component { }

public class Rigidbody : Component { }

public class CharacterJoint : Component
{
	public Rigidbody connectedBody;
}

// A child moves with its parent but keeps its own rotation.
public class Transform : Component
{
	public Vector3 localPosition;
	public Quaternion rotation = Quaternion.identity;

	public Vector3 position
	{
		get => parent == null ? localPosition : parent.position + localPosition;
		set => localPosition = parent == null ? value : value - parent.position;
	}

	// Keeps the world position, as Unity does.
	public Transform parent
	{
		get;
		set
		{
			var worldPosition = position;
			field = value;
			position = worldPosition;
		}
	}

	public void Translate(Vector3 translation) => position += rotation * translation;

	public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

	public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers.x, eulers.y, eulers.z);

	// Turns +z toward the target about the world's up, with no roll.
	public void LookAt(Transform target, Vector3 worldUp = default)
	{
		// worldUp is ignored; Unity uses it as the up direction.
		var d = target.position - position;
		var pitch = Atan2(-d.y, Sqrt(d.x * d.x + d.z * d.z));
		rotation = Quaternion.Euler((float)(pitch * 180 / PI), (float)(Atan2(d.x, d.z) * 180 / PI), 0);
	}
}

public static class Host
{
	internal static List<GameObject> scene = new();
	internal static List<Object> destroyed = new();
	static HashSet<MonoBehaviour> started = new();
	static List<(IEnumerator routine, float at)> waiting = new();
	static HashSet<(Collider, Collider)> touching = new();

	// A fresh, empty scene, as loading one gives.
	public static void NewScene()
	{
		scene.Clear();
		started.Clear();
		waiting.Clear();
		touching.Clear();
		Time.time = 0;
	}

	// One frame: Start and Update, coroutines, triggers, then destroyed objects leave the scene.
	public static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		// Only Start, Update and OnTriggerEnter are ever called; Awake, FixedUpdate and LateUpdate
		// never run here, unlike Unity.
		foreach (var behaviour in Active<MonoBehaviour>())
		{
			if (started.Add(behaviour)) Call(behaviour, "Start");
			Call(behaviour, "Update");
		}
		foreach (var wait in waiting.Where(w => Time.time >= w.at).ToList())
		{
			waiting.Remove(wait);
			Run(wait.routine);
		}
		var colliders = Active<Collider>();
		// Any two active colliders closer than 2 trigger, without the isTrigger flag or Rigidbody
		// that Unity requires.
		var now = (from a in colliders
				   from b in colliders
				   let d = a.transform.position - b.transform.position
				   where a != b && d.x * d.x + d.y * d.y + d.z * d.z < 4
				   select (a, b)).ToHashSet();
		foreach (var (a, b) in now.Except(touching))
			foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList())
				Call(behaviour, "OnTriggerEnter", b);
		touching = now;
		scene.RemoveAll(destroyed.Contains);
		destroyed.Clear();
	}

	internal static void Run(IEnumerator routine)
	{
		if (routine.MoveNext())
			waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}

	static List<T> Active<T>() => scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

	// By name, as Unity does.
	static void Call(MonoBehaviour behaviour, string name, params object[] args) =>
		behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
}

public record struct Vector3(float x, float y, float z)
{
	public float this[int i]
	{
		get => i == 0 ? x : i == 1 ? y : z;
		set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
	}

	public static readonly Vector3 up = new(0, 1, 0), down = new(0, -1, 0), left = new(-1, 0, 0), right = new(1, 0, 0), back = new(0, 0, -1);

	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Quaternion(float x, float y, float z, float w)
{
	public static Quaternion identity => new(0, 0, 0, 1);

	// Degrees about z, then x, then y.
	public static Quaternion Euler(float x, float y, float z) => Axis(new(0, 1, 0), y) * Axis(new(1, 0, 0), x) * Axis(new(0, 0, 1), z);

	static Quaternion Axis(Vector3 axis, float degrees)
	{
		var v = axis * (float)Sin(degrees * PI / 360);
		return new(v.x, v.y, v.z, (float)Cos(degrees * PI / 360));
	}

	internal static Quaternion Inverse(Quaternion q) => new(-q.x, -q.y, -q.z, q.w);

	public static Quaternion operator *(Quaternion a, Quaternion b) => new(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
		a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
		return new(r.x, r.y, r.z);
	}
}

public static class Time
{
	public static float deltaTime, time;
}

public static class Mathf
{
	public static float Sin(float f) => (float)System.Math.Sin(f);
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
	public static void Log(object message) => System.Console.WriteLine(message);
}
