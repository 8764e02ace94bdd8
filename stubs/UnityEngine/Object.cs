// Stands in for Unity (UnityEngine): Object, Component, Behaviour and MonoBehaviour, as the scripts use them.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// Destroys at once: a GameObject with its children and components, a component with its coroutines and invokes.
		public static void Destroy(Object obj)
		{
			if (obj != null && !obj.destroyed)
			{
				obj.Kill();
			}
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
			gameObject.destroyedTypes.Add(GetType());
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine to its first yield now; the engine resumes it on later frames.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Engine.CallLater(this, methodName, time));
		}

		internal override void Kill()
		{
			base.Kill();
			Engine.StopRoutines(this);
		}
	}
}
