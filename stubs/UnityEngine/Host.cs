// Plain stand-in for Unity's engine (namespace UnityEngine): the loaded level, simulated time, the
// mouse, the camera and Application; and Host, the engine's frame loop, which the player and the
// tests drive: it runs frames of a fixed step and presses, drags and releases on named objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => Host.Step;
	}

	/// <summary>One fixed orthographic view: a 1280 x 720 pixel screen that shows the world from
	/// (-6.4, -3.6) to (6.4, 3.6), 100 pixels a unit, centred on the origin.</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 640) / 100, (p.y - 360) / 100, p.z);
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(p.x * 100 + 640, p.y * 100 + 360, p.z);
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;

		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(int index) => Host.nextLevel = index;

		public static void OpenURL(string url) => Host.Print($"browser opens {url}");
	}

	public static class Host
	{
		/// <summary>64 frames a second of game time; time is simulated, not waited for.</summary>
		public const float Step = 1f / 64;

		internal static double now;
		internal static int? nextLevel;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<string> gone = new HashSet<string>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static GameObject pressed;
		static string mouseMessage;

		/// <summary>One frame: Start for new behaviours, the mouse, Update, coroutines and invokes, then
		/// what the frame destroyed goes and a level asked for is loaded.</summary>
		public static void Frame()
		{
			now += Step;
			foreach (var b in Behaviours())
				if (b.Alive && b.enabled && !b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			if (mouseMessage != null && pressed != null)
				foreach (var b in pressed.components.OfType<Behaviour>().ToArray())
					if (b.Alive)
						b.Call(mouseMessage);
			mouseMessage = null;
			foreach (var b in Behaviours())
				if (b.Alive && b.enabled && b.started)
					b.Call("Update");
			foreach (var routine in routines.ToArray())
				if (!routine.owner.Alive || (now >= routine.wake && !routine.Step()))
					routines.Remove(routine);
			EndOfFrame();
		}

		static Behaviour[] Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).ToArray();

		static void EndOfFrame()
		{
			foreach (var o in objects.Where(o => o.destroyed))
				gone.Add(o.name);
			objects.RemoveAll(o => o.destroyed);
			foreach (var o in objects)
			{
				o.components.RemoveAll(c => c.destroyed);
				o.transform.children.RemoveAll(t => t.gameObject.destroyed);
			}
			if (nextLevel is int level)
			{
				nextLevel = null;
				foreach (var o in objects)
					o.MarkDestroyed();
				objects.Clear();
				gone.Clear();
				routines.Clear();
				Application.loadedLevel = level;
				var script = SceneTable.Build(level);
				Print(script == null ? $"level {level}: no scene for it in this code" : $"level {level}: {script}");
			}
		}

		public static void Run(float seconds)
		{
			for (var frames = Math.Round(seconds / Step); frames > 0; frames--)
				Frame();
		}

		/// <summary>A frame in which the pointer presses on the named object; false where the level has it no more.</summary>
		public static bool Press(string name)
		{
			pressed = GameObject.Find(name);
			if (pressed == null)
				return false;
			Input.mousePosition = Camera.main.WorldToScreenPoint(pressed.transform.position);
			Mouse("OnMouseDown");
			return true;
		}

		/// <summary>A frame in which the pressed pointer is at that world point.</summary>
		public static void DragTo(Vector3 world)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(world);
			Mouse("OnMouseDrag");
		}

		public static void Release()
		{
			Mouse("OnMouseUp");
			pressed = null;
		}

		static void Mouse(string message)
		{
			mouseMessage = message;
			Frame();
		}

		/// <summary>The object's position, rotation, scale, colour, sprite and state, on one line.</summary>
		public static string Describe(string name)
		{
			var o = GameObject.Find(name);
			if (o == null)
				return $"{name}: not in the level";
			var t = o.transform;
			var line = string.Format(CultureInfo.InvariantCulture, "{0}: position {1} rotation {2:0.00} scale {3}", name, t.position, t.eulerAngles.z, t.localScale);
			if (o.Get(typeof(tk2dSprite)) is tk2dSprite sprite)
				line += $" colour {sprite.color} sprite {(sprite.spriteName == "" ? "-" : sprite.spriteName)}";
			if (o.Get(typeof(tk2dButton)) is tk2dButton button)
				line += button.enabled ? " button on" : " button off";
			var tweens = o.components.OfType<iTween>().Where(x => !x.destroyed).ToList();
			if (tweens.Count > 0)
				line += tweens.Any(x => x.enabled) ? " tweening" : " tween paused";
			return line;
		}

		internal static void Print(string line) =>
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}  {1}", now, line));
	}
}
