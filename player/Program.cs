// The start: builds level 0, or the level given, and plays it with one command a line from
// standard input until it ends (see the README).
using System;
using System.Globalization;
using UnityEngine;

// int.Parse throws on an argument that is not a whole number. LoadLevel only records the index,
// and the Frame call after it is what builds the level.
Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
Host.Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
	// Each command is matched on its word count as well as its first word, so a line with extra or
	// missing words gets the not-a-command message, and an empty line prints nothing.
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	var command = words.Length > 0 ? words[0] : "";
	if (command == "tap" && words.Length == 2)
	{
		// Press already runs the press frame. When the object is gone, Describe's not-in-the-level
		// line is printed instead and no release frame runs.
		if (Host.Press(words[1]))
			Host.Release();
		else
			Console.WriteLine(Host.Describe(words[1]));
	}
	else if (command == "drag" && words.Length == 4 && words[2] == "onto")
		Drag(words[1], GameObject.Find(words[3])?.transform.position);
	else if (command == "drag" && words.Length == 4 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
		&& float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
		Drag(words[1], new Vector3(x, y, 0));
	else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
		Host.Run(seconds);
	else if (command == "show" && words.Length == 2)
		Console.WriteLine(Host.Describe(words[1]));
	else if (command != "")
		Console.WriteLine($"not a command: {line} (tap NAME, drag NAME onto OTHER, drag NAME X Y, wait SECONDS, show NAME)");
}

static void Drag(string name, Vector3? to)
{
	if (to == null)
		Console.WriteLine("the object to drag onto is not in the level");
	else if (!Host.Press(name))
		Console.WriteLine(Host.Describe(name));
	else
	{
		Host.DragTo(to.Value);
		Host.Release();
	}
}
