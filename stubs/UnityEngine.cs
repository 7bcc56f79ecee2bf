//	Plain stand-in for the game engine, with only the members used here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	//	Keeps every object made so far, as a scene does; tests true while not null.
	public class Object {
		static readonly List<Object> objects = new();
		public Object () { objects.Add(this); }
		public static T FindObjectOfType<T> () where T : Object => objects.OfType<T>().FirstOrDefault();
		public static implicit operator bool (Object obj) => obj != null;
	}

	public class GameObject : Object {
		public readonly Transform transform;
		internal readonly List<Component> components = new();
		public GameObject () { transform = AddComponent<Transform>(); }

		//	Calls the new component's private Awake, as the engine does.
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class Component : Object {
		internal GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T[] GetComponentsInChildren<T> () => gameObject.components.OfType<T>()
			.Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
	}

	public class Transform : Component {
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new();
		/// <summary>
		/// This stub only adds the child to the new parent's list and leaves it under any earlier
		/// parent, unlike Unity, which moves it.
		/// </summary>
		public void SetParent (Transform parent) { parent.children.Add(this); }
	}

	public class MonoBehaviour : Component { }
	/// <summary>
	/// Bounds is a settable field here, unlike Unity, where it is read-only and computed from the
	/// mesh.
	/// </summary>
	public class Renderer : Component { public Bounds bounds; }	//	Stands for a mesh renderer.
	public class TrailRenderer : Renderer { }
	public class ParticleSystemRenderer : Renderer { }

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Bounds {
		Vector3 min, max;
		static Vector3 Map (Vector3 a, Vector3 b, Func<float, float, float> f) => new Vector3(f(a.x, b.x), f(a.y, b.y), f(a.z, b.z));
		public Bounds (Vector3 center, Vector3 size) {
			min = Map(center, size, (c, s) => c - s / 2);
			max = Map(center, size, (c, s) => c + s / 2);
		}
		public Vector3 extents => Map(max, min, (high, low) => (high - low) / 2);
		public void Encapsulate (Bounds bounds) {
			min = Map(min, bounds.min, Math.Min);
			max = Map(max, bounds.max, Math.Max);
		}
	}

	public static class Mathf {
		public static float Max (params float[] values) => values.Max();
	}

}
