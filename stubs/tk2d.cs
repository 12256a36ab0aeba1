// Plain stand-in for 2D Toolkit (tk2d): sprites, buttons and sprite animators. Nothing is drawn:
// a sprite change and an animation print one line each, which is what the stand-in shows.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : Behaviour
{
	/// <summary>A blank collection shared by all sprites: it numbers each new name it is asked for.</summary>
	static readonly List<string> collection = new List<string>();

	public Color color = new Color(1, 1, 1, 1);
	public string spriteName { get; private set; } = "";

	public int GetSpriteIdByName(string definitionName)
	{
		if (!collection.Contains(definitionName))
			collection.Add(definitionName);
		return collection.IndexOf(definitionName);
	}

	public void SetSprite(int newSpriteId)
	{
		spriteName = collection[newSpriteId];
		Host.Print($"tk2dSprite {name}: shows {spriteName}");
	}
}

/// <summary>A press and release on its object sends its message to its target while it is enabled.
/// The scene table sets both; a blank button has none and sends nothing.</summary>
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled && targetObject != null)
			targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimator : PlayablePart { }
