// Stands in for Unity (UnityEngine.GameObject): scene objects of the loaded level, with the rules of ../shared/DESIGN.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		// a base type asked for and missing is supplied as its plain kind
		static readonly Dictionary<Type, Type> plainKinds = new Dictionary<Type, Type>
		{
			{ typeof(Collider2D), typeof(BoxCollider2D) },
			{ typeof(Renderer), typeof(SpriteRenderer) },
			{ typeof(Collider), typeof(BoxCollider) },
		};

		internal readonly List<Component> components = new List<Component>();
		internal readonly HashSet<Type> destroyedTypes = new HashSet<Type>();

		public string tag { get; set; } = "Untagged";

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		// The live object of that name; else a blank one, standing for the object the missing scene would hold,
		// unless an object of that name was destroyed in this level.
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
			{
				if (o.name == name)
				{
					return o;
				}
			}
			return Engine.destroyedNames.Contains(name) ? null : new GameObject(name);
		}

		// The first component that is a T; a missing engine-side one is added, unless that type was destroyed here.
		public T GetComponent<T>() where T : Component
		{
			T found = Existing<T>();
			if (found != null || typeof(T).Assembly != typeof(Component).Assembly)
			{
				return found;
			}
			foreach (Type gone in destroyedTypes)
			{
				if (typeof(T).IsAssignableFrom(gone))
				{
					return null;
				}
			}
			Type plain;
			return (T)AddComponent(plainKinds.TryGetValue(typeof(T), out plain) ? plain : typeof(T));
		}

		internal T Existing<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		internal List<T> GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T)
				{
					found.Add((T)c);
				}
			}
			return found;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			destroyedTypes.RemoveWhere(gone => gone.IsAssignableFrom(type));
			Transform t = c as Transform;
			if (t != null && transform != null)
			{
				// a RectTransform takes the place of the plain Transform
				transform.MoveTo(t);
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!Engine.Send(this, methodName, value, false))
			{
				Engine.Write("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal override void Kill()
		{
			base.Kill();
			Engine.objects.Remove(this);
			Engine.destroyedNames.Add(name);
			transform.parent = null;
			foreach (Transform child in transform.children.ToArray())
			{
				Destroy(child.gameObject);
			}
			foreach (Component c in components.ToArray())
			{
				c.Kill();
			}
		}
	}
}
