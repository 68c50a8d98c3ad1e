// Stand-in for Unity's engine (UnityEngine), which is not rebuilt: only what src/ calls, so that its
// behaviours can run outside Unity. GameObject.runFrame plays the engine's frame loop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Takes the component off its GameObject; it gets no more Awake or Update, and OnDestroy if it
		/// was awake.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				GameObject.pending.Remove(component);
				if (GameObject.awake.Remove(component))
					GameObject.call(component, "OnDestroy");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		internal static readonly List<Component> pending = new();
		internal static readonly List<Component> awake = new();
		internal readonly List<Component> components = new();
		public readonly Transform transform = new();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			pending.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Runs one frame: Awake on each component added since the last frame, then Update on every
		/// enabled behaviour, with Time.deltaTime set to deltaTime.
		/// </summary>
		public static void runFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			while (pending.Count > 0)
			{
				var component = pending[0];
				pending.RemoveAt(0);
				awake.Add(component);
				call(component, "Awake");
			}
			foreach (var component in awake.ToList())
				if (component is Behaviour { enabled: true })
					call(component, "Update");
		}

		internal static void call(Component component, string name)
		{
			var method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class Mesh : Object
	{
	}

	public class Material : Object
	{
	}

	public static class Time
	{
		static readonly DateTime started = Process.GetCurrentProcess().StartTime;

		public static double realtimeSinceStartupAsDouble => (DateTime.Now - started).TotalSeconds;
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void Assert(bool condition, object message, Object context)
		{
			if (!condition)
				Log(message);
		}
	}
}
