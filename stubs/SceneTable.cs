// Plain stand-in for the game's scene files and build list. For each build index: the scene script
// and the object that holds it, the level's tk2d buttons (each sends its object's name, or the
// message given after a colon, to that holder), and only what a scene file sets that a level's flow
// needs. Any other object is a blank placeholder, made when a script first asks for it by name.
using System.Reflection;
using UnityEngine;

static class SceneTable
{
	/// <summary>Builds the level and names its script; null where this code has no script for it.</summary>
	internal static string Build(int level)
	{
		switch (level)
		{
			case 0:
				var path = GameObject.Find("play_button").AddComponent<iTweenPath>();
				path.pathName = "path1";
				path.nodes = new[] { new Vector3(0, -4, 0), new Vector3(0, -2.2f, 0) };
				return Script<main_menu>(null, "play_button rateus_button");
			case 1:
				return Script<loading_scene>(null, "");
			case 2:
				Tag("rubber", "rubber1 rubber2 rubber3 rubber4");
				return Script<rubber_loading>("RubberLoading", "btnHandle");
			case 3:
				return Script<rubber_compound_mixing_scene>(null, "oil_button rubbers_button wax_button object_button");
			case 4:
				Tag("rubber", "rubber1 rubber2 rubber3 rubber4");
				Tag("wheels", "wheel1 wheel2 wheel3");
				return Script<FactoryScene>("FactoryScene", "btnHandle");
			case 5:
				return Script<LiquidRubber>(null, "btnWheel1 btnWheel2 btnWheel3 btnWheel4 btnWheel5");
			case 6:
				return Script<compounds_shifting_scene>(null, "");
			case 7:
				return Script<machine_scene>(null, "rubber_button oil_button wax_button object_button btnGas wheel_button");
			case 8:
				return Script<rubber_sheet_scene>(null, "button");
			case 11:
				Tag("wheels", "wheel1 wheel2 wheel3");
				return Script<RubberShaping>(null, "btnHandle1 btnHandle2 btnMachine1 btnMachine2");
			case 12:
				return Script<rubber_cutting_scene>(null, "");
			case 13:
				return Script<layering_scene>(null, "");
			case 14:
				GameObject.Find("rect1").transform.position = new Vector3(-1.5f, -1, 0);
				GameObject.Find("rect2").transform.position = new Vector3(1.7f, -1.2f, 0);
				Group("rym_buttons", "rym1_button rym2_button rym3_button rym4_button");
				Group("tyres", "tyre1 tyre2");
				Group("nuts", "nuts_1 nuts_2 nuts_3 nuts_4");
				return Script<tyre_fixing_scene>(null, "rym1_button rym2_button rym3_button rym4_button screw_button truck:truck_button");
			case 15:
				return Script<final_scene>(null, "done_button rateus_button");
			default:
				return null;
		}
	}

	static void Tag(string tag, string names)
	{
		foreach (var name in names.Split(' '))
			GameObject.Find(name).tag = tag;
	}

	static void Group(string group, string names)
	{
		foreach (var name in names.Split(' '))
			GameObject.Find(name).transform.parent = GameObject.Find(group).transform;
	}

	/// <summary>The holder with its script, whose unset public GameObject fields get objects named
	/// after them as the inspector would set them, and the level's buttons.</summary>
	static string Script<T>(string holderName, string buttons) where T : MonoBehaviour
	{
		var holder = new GameObject(holderName ?? typeof(T).Name);
		var script = holder.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
				field.SetValue(script, GameObject.Find(field.Name));
		foreach (var entry in buttons.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
		{
			var parts = entry.Split(':');
			var button = GameObject.Find(parts[0]).AddComponent<tk2dButton>();
			button.targetObject = holder;
			button.messageName = parts[parts.Length - 1];
		}
		return typeof(T).Name;
	}
}
