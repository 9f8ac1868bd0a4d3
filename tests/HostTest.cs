using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the host's scenes with its own commands, on a fresh install and a new run of the app; what the
/// stand-ins print is read back. The engine stand-in is static, so the tests run one at a time.
/// </summary>
public abstract class HostTest
{
	static HostTest() { Scenes.Register(); }

	// Constant's statics as a new run of the app has them.
	static readonly (FieldInfo, object)[] firstValues =
		typeof(Constant).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (f, f.GetValue(null))).ToArray();

	readonly StringWriter output = new StringWriter();

	protected HostTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		foreach (var (field, value) in firstValues) field.SetValue(null, value);
		Time.timeScale = 1;
	}

	protected string Printed { get { return output.ToString(); } }
	protected static void Do(params string[] commands) { foreach (var c in commands) Host.Execute(c); }
	protected static GameObject Obj(string name) { return Engine.Objects.First(o => o.name == name); }
	protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
	protected static bool Active(string name) { return Obj(name).activeInHierarchy; }
	protected static string Label(string name) { return Get<Text>(name).text; }

	/// <summary>Opens a level scene and presses OK on its briefing, so that the level's content shows.</summary>
	protected static void StartLevel(string scene = "Level1") { Do("load " + scene, "run 0.2", "click GameController OkButton", "run 0.1"); }

	protected static void KillAll()
	{
		foreach (var enemy in Engine.Objects.Where(o => o.tag == "Flesh" && o.activeInHierarchy).ToList())
			Do("click " + enemy.name + " ApplyDamage 1000");
	}
}
