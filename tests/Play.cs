using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one per process, as in Unity: the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a level with the same press, drag, release and time calls as the player.</summary>
static class Play
{
	public static void Level(int level)
	{
		Application.LoadLevel(level);
		Host.Frame();
	}

	public static void Wait(float seconds) => Host.Run(seconds);

	public static void Tap(string name)
	{
		Assert.True(Host.Press(name));
		Host.Release();
	}

	public static void Drag(string name, string onto) => Drag(name, GameObject.Find(onto).transform.position);

	public static void Drag(string name, Vector3 to)
	{
		Assert.True(Host.Press(name));
		Host.DragTo(to);
		Host.Release();
	}

	/// <summary>What the stand-ins print while the game plays.</summary>
	public static string Printed(Action play)
	{
		var console = Console.Out;
		var printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			play();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	/// <summary>Level 14 from its start to the screwdriver, ready to drag: both tyres fitted, that rim chosen, the screw button tapped.</summary>
	public static void FixTyresUpToTheScrewDriver(string rimButton)
	{
		Level(14);
		Wait(7);
		Drag("tyre1", "rect1");
		Wait(5);
		Drag("tyre2", "rect2");
		Wait(9);
		Tap(rimButton);
		Wait(8.5f);
		Tap("screw_button");
	}

	public static tk2dSprite Sprite(string name) => GameObject.Find(name).GetComponent<tk2dSprite>();
}
