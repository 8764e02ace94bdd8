// Stands in for Unity's player loop. The stand-in's only surface that Unity does not have: the host and the
// tests run frames, load levels through the host's level builder, move and press the mouse, bring two
// objects into contact, and read the log and the errors (../shared/DESIGN.md, "The engine stand-in").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int afterFrame;
			public bool done;
		}

		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<string> destroyedNames = new HashSet<string>();
		internal static double time;
		internal static int frame;
		internal static int loadedLevel;
		internal static int pendingLevel = -1;
		internal static Vector3 mousePosition;
		internal static bool mouseHeld;
		internal static int downFrame = -1;
		internal static int upFrame = -1;
		static GameObject held;

		// Builds level n once Application.LoadLevel(n) has cleared the last one: the host's part.
		public static Action<int> LevelBuilder;

		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Errors = new List<string>();

		// One frame: the held object's drag, Start, Update, due coroutines and invokes, then a pending level load.
		public static void Frame(float deltaTime)
		{
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			if (held != null && !held.destroyed)
			{
				Send(held, "OnMouseDrag", null, true);
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.destroyed && b.enabled && !b.started)
				{
					b.started = true;
					Send(b, "Start", null);
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.destroyed && b.enabled && b.started)
				{
					Send(b, "Update", null);
				}
			}
			foreach (Routine r in routines.ToArray())
			{
				if (!r.done && r.afterFrame < frame && time + 1e-6 >= r.resumeAt)
				{
					Step(r);
				}
			}
			routines.RemoveAll(r => r.done);
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				Clear();
				loadedLevel = level;
				if (LevelBuilder != null)
				{
					LevelBuilder(level);
				}
			}
		}

		// Frames of 1/30 s.
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 30f); i > 0; i--)
			{
				Frame(1f / 30f);
			}
		}

		public static void MoveMouse(Vector3 screenPosition)
		{
			mousePosition = screenPosition;
		}

		// The mouse button goes down on the object: OnMouseDown now, OnMouseDrag every frame while held,
		// through an enabled collider only.
		public static void Press(GameObject gameObject)
		{
			mouseHeld = true;
			downFrame = frame + 1;
			Collider2D collider2D = gameObject.GetComponent<Collider2D>();
			Collider collider = gameObject.Existing<Collider>();
			if ((collider2D != null && collider2D.enabled) || (collider != null && collider.enabled))
			{
				held = gameObject;
				Send(gameObject, "OnMouseDown", null, true);
			}
		}

		public static void Release()
		{
			GameObject pressed = held;
			mouseHeld = false;
			upFrame = frame + 1;
			held = null;
			if (pressed != null && !pressed.destroyed)
			{
				Send(pressed, "OnMouseUp", null, true);
			}
		}

		// Two trigger colliders meet: OnTriggerEnter2D on each side with the other's collider.
		public static void Contact(GameObject a, GameObject b)
		{
			Collider2D colliderA = a.GetComponent<Collider2D>();
			Collider2D colliderB = b.GetComponent<Collider2D>();
			if (colliderA != null && colliderB != null && colliderA.enabled && colliderB.enabled)
			{
				Send(a, "OnTriggerEnter2D", colliderB, false);
				Send(b, "OnTriggerEnter2D", colliderA, false);
			}
		}

		// An empty level at time 0, with no input, log or errors.
		public static void Reset()
		{
			Clear();
			loadedLevel = 0;
			time = 0;
			frame = 0;
			mousePosition = Vector3.zero;
			mouseHeld = false;
			downFrame = upFrame = -1;
			Log.Clear();
			Errors.Clear();
		}

		internal static void Write(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		internal static IEnumerator CallLater(MonoBehaviour owner, string methodName, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			Send(owner, methodName, null);
		}

		internal static void StopRoutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines)
			{
				if (r.owner == owner)
				{
					r.done = true;
				}
			}
		}

		// Calls the method on each MonoBehaviour of the object that has it, with no parameter or with the value.
		internal static bool Send(GameObject target, string methodName, object value, bool enabledOnly)
		{
			bool received = false;
			if (target.destroyed)
			{
				return false;
			}
			foreach (Component c in target.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.destroyed && (b.enabled || !enabledOnly))
				{
					received |= Send(b, methodName, value);
				}
			}
			return received;
		}

		static bool Send(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo m = Method(b.GetType(), methodName, value);
			if (m == null)
			{
				return false;
			}
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		// Found by name at any visibility: one taking the value, else one taking nothing.
		static MethodInfo Method(Type type, string methodName, object value)
		{
			string key = type.FullName + "." + methodName + "/" + (value == null ? "" : value.GetType().FullName);
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
			{
				return found;
			}
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(AnyInstance))
				{
					ParameterInfo[] p = m.GetParameters();
					if (m.Name == methodName && p.Length == 1 && value != null && p[0].ParameterType.IsInstanceOfType(value))
					{
						found = m;
					}
					if (m.Name == methodName && p.Length == 0 && found == null)
					{
						found = m;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		static void Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
				{
					r.done = true;
					return;
				}
				WaitForSeconds wait = r.body.Current as WaitForSeconds;
				r.resumeAt = time + (wait == null ? 0 : wait.seconds);
				r.afterFrame = frame;
			}
			catch (Exception e)
			{
				r.done = true;
				Report(e);
			}
		}

		static void Report(Exception e)
		{
			string trace = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			string line = "Error: " + e.GetType().Name + ": " + e.Message + " " + trace;
			Console.WriteLine(line);
			Errors.Add(line);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
			{
				all.AddRange(o.GetComponents<MonoBehaviour>());
			}
			return all;
		}

		// Every object, coroutine, invoke and tween of the level goes.
		static void Clear()
		{
			foreach (GameObject o in objects.ToArray())
			{
				Object.Destroy(o);
			}
			routines.Clear();
			destroyedNames.Clear();
			held = null;
			pendingLevel = -1;
		}
	}
}
