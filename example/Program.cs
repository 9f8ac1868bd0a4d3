// The start: a console host that plays the engine player's part. It registers the scenes, opens scene 0 and
// runs the commands it reads, a line each, from standard input; PlayerPrefs come from and go back to a file.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.Load(args.Length > 0 ? args[0] : "playerprefs.txt");
		Scenes.Register();
		Engine.LoadNow(0);
		string line;
		while ((line = Console.ReadLine()) != null) Host.Execute(line);
		PlayerPrefs.Save();
	}
}

public static class Host
{
	const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

	public static void Execute(string line)
	{
		var w = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[m.Groups[1].Success ? 1 : 2].Value).ToArray();
		if (w.Length == 0) return;
		Console.WriteLine("> " + line);
		try
		{
			switch (w[0])
			{
				case "load": Engine.LoadNow(w[1]); break;
				case "run": for (int i = (int)Math.Round(Number(w[1]) / 0.02f); i > 0; i--) Engine.Frame(); break;
				case "click": Click(w[1], w[2], w.Length > 3 ? w[3] : null); break;
				case "move": Object(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
				case "turn": Object(w[1]).transform.eulerAngles = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
				case "axis": Input.SetAxis(w[1], Number(w[2])); break;
				case "show": foreach (var o in w.Length > 1 ? new[] { Object(w[1]) } : Engine.Objects.Where(o => o.activeInHierarchy).ToArray()) Show(o); break;
				case "prefs": foreach (var p in PlayerPrefs.All) Console.WriteLine(p.Key + " = " + Text(p.Value)); break;
				default: Console.WriteLine("Unknown command: " + w[0]); break;
			}
		}
		catch (IndexOutOfRangeException) { Console.WriteLine("Missing arguments: " + line); }
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidCastException) { Console.WriteLine(e.Message); }
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>An object of the open scene by name, an active one first.</summary>
	static GameObject Object(string name)
	{
		return GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("No object named " + name);
	}

	/// <summary>A button press: SendMessage to the active object, the argument converted to the method's parameter type.</summary>
	static void Click(string name, string method, string arg)
	{
		var o = GameObject.Find(name) ?? throw new ArgumentException("No active object named " + name);
		object value = null;
		var parameters = o.GetComponents<MonoBehaviour>().Select(s => Engine.Method(s.GetType(), method)).FirstOrDefault(x => x != null)?.GetParameters();
		if (arg != null && parameters?.Length == 1)
			value = Convert.ChangeType(arg, parameters[0].ParameterType, CultureInfo.InvariantCulture);
		o.SendMessage(method, value);
		Engine.LoadPending();
	}

	/// <summary>The object's public fields and properties of simple type, a line a component.</summary>
	static void Show(GameObject o)
	{
		Console.WriteLine(o.name + (o.tag == "Untagged" ? "" : " [" + o.tag + "]") + (o.activeInHierarchy ? "" : " (inactive)"));
		foreach (var c in o.GetComponents<Component>())
		{
			var values = c.GetType().GetMembers(Members)
				.Where(m => m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object))
				.Select(m => (m.Name, value: m is FieldInfo f ? f.GetValue(c) : m is PropertyInfo p && p.GetIndexParameters().Length == 0 ? p.GetValue(c) : c))
				.Where(v => v.value != c && Simple(v.value))
				.Select(v => v.Name + "=" + Text(v.value));
			if (c is Terrain t) values = values.Concat(t.terrainData.splatPrototypes.Select((s, i) => "layer" + i + "=" + s.texture.name));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	static bool Simple(object v)
	{
		return v != null && (v.GetType().IsPrimitive || v is string || v is Vector2 || v is Vector3 || v is Quaternion || v is Color);
	}

	static string Text(object v) { return Convert.ToString(v is Quaternion q ? q.eulerAngles : v, CultureInfo.InvariantCulture); }
}
