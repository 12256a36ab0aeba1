// Plain stand-in for Unity's engine (namespace UnityEngine): objects, their parts and behaviours.
// Behaviours get their messages (Start, Update, OnMouseDown ...) by reflection, private methods and
// base classes' included; Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy(Object obj) => obj.MarkDestroyed();

		internal virtual void MarkDestroyed() => destroyed = true;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>The active object of that name; where the level has none yet, a blank placeholder at the origin.</summary>
		public static GameObject Find(string name)
		{
			var named = Host.objects.Where(o => o.name == name).ToList();
			// Unity returns null for a missing name, but here a name not yet seen in this level
			// makes a blank placeholder. A name destroyed earlier in this level (kept in
			// Host.gone), or one held only by inactive objects, gives null.
			if (named.Count == 0 && !Host.gone.Contains(name))
				return new GameObject(name);
			return named.FirstOrDefault(o => o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (Get(required.type) == null)
					AddComponent(required.type);
			var part = (Component)Activator.CreateInstance(type, true);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		internal Component Get(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>A part of the engine or a toolkit that the object lacks is added blank; a missing game script is null.</summary>
		public T GetComponent<T>() where T : Component
		{
			var part = Get(typeof(T));
			// Unity's GetComponent returns null when the part is absent, but here an engine or
			// toolkit part is added blank on demand.
			if (part == null && !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)))
				part = AddComponent(typeof(T));
			return (T)part;
		}

		/// <summary>Calls the method on each behaviour of the object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName)
		{
			var received = false;
			foreach (var behaviour in components.OfType<Behaviour>().Where(b => !b.destroyed).ToArray())
				received |= behaviour.Call(methodName);
			if (!received)
				Host.Print($"SendMessage {methodName} has no receiver on {name}");
		}

		internal override void MarkDestroyed()
		{
			destroyed = true;
			foreach (var part in components)
				part.destroyed = true;
			foreach (var child in transform.children)
				child.gameObject.MarkDestroyed();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public bool enabled = true;
		internal bool started;

		internal bool Alive => !destroyed && gameObject.activeInHierarchy;

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var method))
			{
				const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
				for (var t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethod(name, all, null, Type.EmptyTypes, null);
				methods[(type, name)] = method;
			}
			return method;
		}

		/// <summary>Calls the named method if this behaviour has one, and says whether it had.</summary>
		internal bool Call(string name)
		{
			var method = Method(GetType(), name);
			if (method == null)
				return false;
			var result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			if (result is IEnumerator routine && this is MonoBehaviour behaviour)
				behaviour.StartCoroutine(routine);
			return true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		public void StartCoroutine(string methodName) => Call(methodName);

		/// <summary>Runs the routine to its first yield now, and on from there in the frames that follow.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var running = new Routine { owner = this, body = routine };
			if (running.Step())
				Host.routines.Add(running);
		}
	}

	sealed class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public double wake;

		public bool Step()
		{
			if (!body.MoveNext())
				return false;
			wake = Host.now + (body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Rotation is about z alone; world values follow the parent chain.</summary>
	public class Transform : Component
	{
		Vector3 local, euler, scale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get => local; set => local = value; }
		public Vector3 localScale { get => scale; set => scale = value; }
		public Vector3 localEulerAngles { get => euler; set => euler = value; }

		public Quaternion localRotation
		{
			get => Quaternion.Euler(euler.x, euler.y, euler.z);
			set => euler = value.eulerAngles;
		}

		public Vector3 eulerAngles
		{
			get => parentTransform == null ? euler : parentTransform.eulerAngles + euler;
			set => euler = parentTransform == null ? value : value - parentTransform.eulerAngles;
		}

		public Vector3 lossyScale
		{
			get
			{
				var s = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				return new Vector3(s.x * scale.x, s.y * scale.y, s.z * scale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null)
					return local;
				var s = parentTransform.lossyScale;
				return parentTransform.position + Turn(new Vector3(s.x * local.x, s.y * local.y, local.z), parentTransform.eulerAngles.z);
			}
			set
			{
				if (parentTransform == null)
				{
					local = value;
					return;
				}
				var s = parentTransform.lossyScale;
				var d = Turn(value - parentTransform.position, -parentTransform.eulerAngles.z);
				local = new Vector3(d.x / s.x, d.y / s.y, d.z);
			}
		}

		/// <summary>Setting it keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position, angles = eulerAngles, size = lossyScale;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
				position = world;
				eulerAngles = angles;
				var s = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				scale = new Vector3(size.x / s.x, size.y / s.y, size.z / s.z);
			}
		}

		public void Rotate(Vector3 eulers) => euler += eulers;

		static Vector3 Turn(Vector3 v, float degrees)
		{
			var r = degrees * Math.PI / 180;
			float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}

	/// <summary>A blank placeholder sprite: one world unit square times the world scale.</summary>
	public class Renderer : Component
	{
		public int sortingOrder;

		public Bounds bounds
		{
			get
			{
				var s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0));
			}
		}
	}

	/// <summary>A part that plays and stops; the line it prints is its sound or picture.</summary>
	public abstract class PlayablePart : Behaviour
	{
		/// <summary>
		/// In this stub isPlaying stays true until Stop is called, unlike Unity's AudioSource,
		/// which turns it false when its clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Print($"{GetType().Name} {name}: Play");
		}

		public void Stop()
		{
			isPlaying = false;
			Host.Print($"{GetType().Name} {name}: Stop");
		}
	}

	public class AudioSource : PlayablePart { }

	public class ParticleSystem : PlayablePart { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
	}

	public class BoxCollider2D : Collider { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) => this.type = type;
	}
}
