// Stand-in for the Unity engine (UnityEngine), the game's host, which can't run here. It is not
// Unity: it holds only the members that the game's scripts call, kept plain, with sphere colliders,
// no renderer and no sound output. Host.cs plays the player loop and the scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// A destroyed object is only flagged here and still compares unequal to null, unlike
		/// Unity, whose == operator treats a destroyed object as null.
		/// </summary>
		internal bool destroyed;

		/// <summary>
		/// Copies the original's object with its children and components into the scene at the
		/// position; references inside the copy (arrays too) point at the copy.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			var copy = Copy(source, null, copies);
			var shift = position - source.transform.position;
			foreach (var transform in copies.Values.OfType<Transform>())
				transform.position += shift;
			// Only the copy's root takes the rotation: its children keep their own rotations and
			// their shifted positions, and are not swung around the root as they would be in
			// Unity.
			copy.transform.rotation = rotation;
			foreach (var component in copies.Values.OfType<Component>())
				Relink(component, copies);
			return (T)copies[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			// The copy keeps the source's name, unlike Unity, which adds "(Clone)" to the name of
			// the instantiated root.
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.SetParent(parent);
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (var component in source.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (var child in source.transform.children)
				Copy(child.gameObject, copy.transform, copies);
			return copy;
		}

		static void Relink(Component component, Dictionary<Object, Object> copies)
		{
			for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = field.GetValue(component);
					if (value is Object reference && copies.TryGetValue(reference, out var copy))
						field.SetValue(component, copy);
					else if (value is Object[] references)
					{
						var relinked = (Object[])references.Clone();
						for (int i = 0; i < relinked.Length; i++)
							if (relinked[i] != null && copies.TryGetValue(relinked[i], out var item))
								relinked[i] = item;
						field.SetValue(component, relinked);
					}
				}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		/// <summary>
		/// Only components are searched, so asking for GameObject gives an empty array here, unlike
		/// Unity, which returns the active GameObjects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object => Host.Components().OfType<T>().ToArray();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// The active flag changes with no OnEnable or OnDisable sent to the object's scripts,
		/// unlike Unity, which sends them when the object is activated or deactivated.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public bool CompareTag(string tag) => this.tag == tag;
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>() where T : class
		{
			return GetComponent<T>() ?? transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// What a scene would reference and doesn't here gets a blank placeholder.
			foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null)
					field.SetValue(component, Placeholder(field));
			return component;
		}

		Object Placeholder(FieldInfo field)
		{
			if (field.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(field.FieldType))
				return (Object)Activator.CreateInstance(field.FieldType);
			var child = new GameObject(field.Name);
			child.transform.SetParent(transform);
			return field.FieldType == typeof(GameObject) ? child : child.AddComponent(field.FieldType);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(o => o.activeInHierarchy && o.CompareTag(tag)).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Nothing is returned, unlike Unity, whose StartCoroutine returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine) { Host.StartCoroutine(this, routine); }
	}

	public enum Space { World, Self }

	/// <summary>Positions are world positions; a parent does not carry its children.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Transform parent { get; private set; }
		public Vector3 forward => rotation * Vector3.forward;

		public void SetParent(Transform parent)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			var turn = Quaternion.Euler(eulers);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(Dot(this, this));
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(float d, Vector3 a) => new Vector3(d * a.x, d * a.y, d * a.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			var half = angle * Math.PI / 360;
			var scale = (float)Math.Sin(half) / axis.magnitude;
			return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, (float)Math.Cos(half));
		}

		/// <summary>Turns about z, then x, then y.</summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var axis = new Vector3(q.x, q.y, q.z);
			var twice = 2 * Vector3.Cross(axis, v);
			return v + q.w * twice + Vector3.Cross(axis, twice);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color yellow => new Color(1, 1, 0, 1);
	}

	/// <summary>Keeps its values in memory for as long as the program runs.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) ? (int)value : defaultValue;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var value) ? (float)value : defaultValue;
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Camera : Component
	{
		public static Camera main => Host.Components().OfType<Camera>().FirstOrDefault(camera => camera.gameObject.CompareTag("MainCamera"));
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider that the ray enters within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			var unit = (1 / direction.magnitude) * direction;
			foreach (var sphere in Host.Components().OfType<SphereCollider>())
			{
				var offset = origin - sphere.transform.position;
				var along = Vector3.Dot(offset, unit);
				var outside = Vector3.Dot(offset, offset) - sphere.radius * sphere.radius;
				var entry = -along - (float)Math.Sqrt(along * along - outside);
				if (outside > 0 && entry >= 0 && entry <= maxDistance)
				{
					maxDistance = entry;
					hitInfo.collider = sphere;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			return assets.TryGetValue(path, out var asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip { get; set; }
		/// <summary>
		/// The flag is only kept in this stub: a source never starts on its own, unlike Unity,
		/// which plays the source's clip when the object wakes while playOnAwake is set.
		/// </summary>
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get; private set; }
		/// <summary>The playback position in seconds: Play starts it again from 0, and each frame moves it on.</summary>
		public float time { get; internal set; }
		public void Play() { isPlaying = true; time = 0; }
		public void PlayOneShot(AudioClip clip) { isPlaying = true; }
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() => level;
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;
		public static void Quit() { Host.quit = true; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
	}

	public class HideInInspector : Attribute { }

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) { this.type = type; }
	}
}
