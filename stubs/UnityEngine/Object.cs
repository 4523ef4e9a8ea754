// Stand-in for the Unity engine's object model (old 3.x/4.x API): objects, the scene's game objects,
// their components and SendMessage by name. Only the members the project's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Only null gives false here; in Unity a destroyed object also converts to false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		public static Object Instantiate(Object original)
		{
			if (original is Component c)
				return ((GameObject)Instantiate(c.gameObject)).components[c.gameObject.components.IndexOf(c)];
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (var part in source.components)
			{
				// MemberwiseClone copies fields shallowly, so a list or array field stays shared
				// between original and copy, whereas Unity's Instantiate gives the copy its own
				// serialized arrays and lists.
				var clone = (Component)((Object)part).MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public static GameObject Find(string name) => Host.scene.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		internal T Get<T>() where T : Component => (T)GetComponent(typeof(T));

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var behaviour in components.ToArray())
				if (behaviour is MonoBehaviour b) received |= b.Call(methodName, value);
			if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public Transform transform => Get<Transform>();
		public GUITexture guiTexture => Get<GUITexture>();
		public Camera camera => Get<Camera>();
		public Rigidbody rigidbody => Get<Rigidbody>();
		public AudioSource audio => Get<AudioSource>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.Get<GUIText>();
		public Renderer renderer => gameObject.Get<Renderer>();
		public AudioSource audio => gameObject.audio;

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Host.Step(new Host.Routine { owner = this, steps = routine });

		/// <summary>Calls the named method of any access, with value when it takes one; false when there is none.</summary>
		internal bool Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			var result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine) StartCoroutine(routine);
			return true;
		}
	}
}
