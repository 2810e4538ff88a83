// Stand-in for the Unity engine: only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		bool destroyed;

		public static void Destroy(Object obj)
		{
			// This stub marks the object dead at once, unlike Unity, which delays destruction
			// until the end of the current frame.
			obj.destroyed = true;
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && obj.destroyed == false;
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject()
		{
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.components.OfType<T>().Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();

		public void SetParent(Transform parent)
		{
			// This stub only appends to the new parent's children, unlike Unity, which also
			// detaches the transform from any previous parent.
			parent.children.Add(this);
		}
	}

	public class MonoBehaviour : Component
	{
		static List<IEnumerator> running = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				running.Add(routine);
			}
		}

		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			running.RemoveAll(routine => routine.MoveNext() == false);
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 up = new Vector3 { y = 1f };
		public float x, y, z;

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3 { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z };
		}

		public static Vector3 operator *(Vector3 a, float f)
		{
			return new Vector3 { x = a.x * f, y = a.y * f, z = a.z * f };
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return a * (1f - t) + b * t;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AudioClip
	{
	}

	public class Sprite
	{
	}
}
