// Not Unity API: the stand-in engine's player loop, which the start drives in place of Unity's
// scenes and frames. Each frame: Start, physics, Update, coroutines, then level loads and destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The real time of one frame, in seconds.</summary>
		public const float Step = 1f / 60;
		public static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		/// <summary>The scene builders by name, which Application.LoadLevel calls.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<Object> destroyed = new HashSet<Object>();
		internal static string level;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
		static double time;

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal double resumeAt;
		}

		/// <summary>The active objects of the loaded scene, in the order they joined it.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => o.activeInHierarchy).ToList(); } }

		/// <summary>An object outside the scene, for Object.Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>A fresh run: no objects, time running, no input.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyed.Clear();
			routines.Clear();
			touching.Clear();
			level = null;
			quit = false;
			time = 0;
			Time.timeScale = 1f;
			Input.touches = new Vector2[0];
			Input.keysDown.Clear();
		}

		public static void LoadLevel(string name)
		{
			objects.RemoveAll(o => !o.keep);
			Application.loadedLevelName = name;
			Console.WriteLine("scene: " + name);
			scenes[name]();
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Running(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			Physics();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Running(b))
					Call(b, "Update");
			foreach (Routine r in routines.ToList())
				if (!objects.Contains(r.owner.gameObject) || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (time >= r.resumeAt)
				{
					routines.Remove(r);
					Resume(r);
				}
			Input.keysDown.Clear();
			string loaded = level;
			level = null;
			if (loaded != null)
				LoadLevel(loaded);
			foreach (Object o in destroyed)
				if (o is GameObject)
					objects.Remove((GameObject)o);
				else
					((Component)o).gameObject.components.Remove((Component)o);
			destroyed.Clear();
			PlayerPrefs.Save();
			// A new scene shows its first frame before any input reaches it.
			if (loaded != null)
				Frame();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Running(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy && b.gameObject.components.Contains(b) && objects.Contains(b.gameObject);
		}

		/// <summary>Runs the coroutine to its next yield; a WaitForSeconds waits in game time, anything else a frame.</summary>
		internal static void Resume(Routine r)
		{
			if (!r.steps.MoveNext())
				return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		/// <summary>Gravity and forces move the bodies that are not kinematic; colliders that start to overlap get OnTriggerEnter.</summary>
		static void Physics()
		{
			float dt = Time.deltaTime;
			if (dt <= 0)
				return;
			List<GameObject> live = objects.Where(o => o.activeInHierarchy).ToList();
			foreach (Rigidbody body in live.SelectMany(o => o.components.OfType<Rigidbody>()))
			{
				if (!body.isKinematic)
				{
					body.velocity = body.velocity + (body.force * (1f / body.mass) + gravity) * dt;
					body.angularVelocity = body.angularVelocity + body.torque * (dt / body.mass);
					body.transform.position = body.transform.position + body.velocity * dt;
				}
				body.force = body.torque = new Vector3();
			}
			List<Collider> colliders = live.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Vector3 d = a.transform.position - b.transform.position;
					if (a.gameObject == b.gameObject || (a.rigidbody == null && b.rigidbody == null)
						|| d.x * d.x + d.y * d.y + d.z * d.z > (a.radius + b.radius) * (a.radius + b.radius))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (!touching.Contains(pair))
					{
						a.gameObject.Send("OnTriggerEnter", b);
						b.gameObject.Send("OnTriggerEnter", a);
					}
				}
			touching = now;
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			Tuple<Type, string, int> key = Tuple.Create(type, name, parameters);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
				methods[key] = method;
			}
			return method;
		}

		/// <summary>Calls a message if the component has it. As in Unity, an exception is logged and the frame goes on.</summary>
		internal static void Call(Component target, string name, params object[] args)
		{
			MethodInfo method = Method(target.GetType(), name, args.Length);
			if (method == null)
				return;
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
