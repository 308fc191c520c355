// Stand-in for the Unity engine's player loop: the frame that the start and the tests run, with
// Awake, Start, FixedUpdate, trigger contacts, Update and the frame's destroys. Not part of Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> pendingDestroy = new List<GameObject>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>The objects in the scene that are active and not destroyed.</summary>
		public static IEnumerable<GameObject> LiveObjects => objects.Where(o => o.activeInHierarchy).ToList();

		/// <summary>Starts again from an empty scene.</summary>
		public static void Reset()
		{
			objects.Clear();
			pendingDestroy.Clear();
			contacts.Clear();
			Input.Reset();
		}

		public static void RunFrames(int frames)
		{
			for (int i = 0; i < frames; i++)
				Frame();
		}

		static void Frame()
		{
			List<MonoBehaviour> scripts = Scripts().ToList();
			foreach (MonoBehaviour s in scripts)
				Wake(s);
			foreach (MonoBehaviour s in scripts)
			{
				if (!s.started && Live(s))
				{
					s.started = true;
					Send(s, "Start");
				}
			}
			foreach (MonoBehaviour s in scripts)
				if (Live(s))
					Send(s, "FixedUpdate");
			Contacts();
			foreach (MonoBehaviour s in scripts)
				if (Live(s))
					Send(s, "Update");
			foreach (GameObject g in pendingDestroy.ToList())
				MarkDestroyed(g);
			pendingDestroy.Clear();
			objects.RemoveAll(o => o.destroyed);
			Input.EndFrame();
		}

		internal static void Awaken(GameObject root)
		{
			foreach (MonoBehaviour s in Scripts().Where(s => Below(s.gameObject, root)).ToList())
				Wake(s);
		}

		static bool Below(GameObject g, GameObject root) =>
			g == root || (g.transform.parent != null && Below(g.transform.parent.gameObject, root));

		static IEnumerable<MonoBehaviour> Scripts() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());

		static bool Live(Component c) => c.gameObject.activeInHierarchy;

		static void Wake(MonoBehaviour s)
		{
			if (!s.awoken)
			{
				s.awoken = true;
				Send(s, "Awake");
			}
		}

		// Message methods are found by name, private ones too, as Unity finds them.
		static void Send(Component target, string message, params object[] args)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, message)] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				// As in Unity, an exception in a script is logged and the frame goes on.
				Console.Error.WriteLine(type.Name + "." + message + ": " + e.InnerException);
			}
		}

		// A trigger contact is reported once, on the frame it begins, to the scripts of both objects.
		static void Contacts()
		{
			List<Collider> colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			var begun = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					(Collider, Collider) pair = (colliders[i], colliders[j]);
					if (!Collider.Touch(pair.Item1, pair.Item2))
						continue;
					now.Add(pair);
					if (!contacts.Contains(pair))
						begun.Add(pair);
				}
			}
			contacts = now;
			foreach ((Collider a, Collider b) in begun)
			{
				foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(s, "OnTriggerEnter", b);
				foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(s, "OnTriggerEnter", a);
			}
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			g.transform.parentT?.children.Remove(g.transform);
			foreach (Transform child in g.transform.children.ToList())
				MarkDestroyed(child.gameObject);
		}
	}
}
