// Drives the game through the host: its scene builders and its input, one test at a time.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected Play()
	{
		Host.Out = output;
	}

	// A fresh start of the program, with the stored settings of this test's own file.
	protected void Start(int seed = 1)
	{
		// A new program: the game's static counters and flags start from zero again.
		foreach (Type t in typeof(GameManaging).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType.IsValueType && !f.IsLiteral && !f.IsInitOnly && !t.IsGenericTypeDefinition) f.SetValue(null, Activator.CreateInstance(f.FieldType));
		Host.Start(prefs, seed);
	}
	protected void Run(params string[] commands) { foreach (string c in commands) Host.Run(c); }
	protected string Said { get { return output.ToString(); } }
	protected string[] Lines { get { return Said.Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); } }
	protected bool Has(string line) { return Lines.Contains(line); }
	protected string Look() { int from = Said.Length; Host.Look(); return Said.Substring(from); }
	protected void Clear() { output.GetStringBuilder().Clear(); }
	protected static T Live<T>(string name) where T : Component { GameObject g = Host.Find(name); return g == null ? null : g.GetComponent<T>(); }

	public void Dispose()
	{
		Host.Out = Console.Out;
		if (File.Exists(prefs)) File.Delete(prefs);
	}
}
