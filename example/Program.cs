// An example that does the host's part for the effect components that only a scene places: it loads
// an empty level, puts Rotation, PlayButtonTween and LeftArrowEffect each on its own object, runs
// frames and prints each object as its tween goes out and comes back.
using System;
using UnityEngine;

Application.LoadLevel(9);
Host.Frame();
new GameObject("wheel").AddComponent<Rotation>();
new GameObject("play_button").AddComponent<PlayButtonTween>();
var arrow = new GameObject("left_arrow");
arrow.transform.position = new Vector3(-2, 1, 0);
arrow.AddComponent<LeftArrowEffect>();
var shown = 0f;
foreach (var time in new[] { 0.25f, 0.5f, 1f, 2f })
{
	Host.Run(time - shown);
	shown = time;
	Console.WriteLine($"after {time} s:");
	foreach (var name in new[] { "wheel", "play_button", "left_arrow" })
		Console.WriteLine("  " + Host.Describe(name));
}
