using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start (Program.Main) with typed commands, in this process, from an empty PlayerPrefs
/// store of its own, and reads what it printed.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Console.SetOut(output);
		Restart();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.file);
	}

	/// <summary>A new process: the scripts' static fields as they start, nothing loaded, an empty store in memory.</summary>
	protected static void Restart()
	{
		foreach (var start in statics)
		{
			object value = start.Value;
			start.Key.SetValue(null, value == null || value is string || value.GetType().IsValueType ? value : Activator.CreateInstance(value.GetType()));
		}
		Engine.Reset();
	}

	/// <summary>The scripts' static fields and the values they start with.</summary>
	static readonly Dictionary<FieldInfo, object> statics = typeof(PadsController).Assembly.GetTypes()
		.Where(t => t.Namespace == null && !t.IsNested)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	/// <summary>Starts the program on a scene with these lines as its standard input.</summary>
	protected string Start(string scene, params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		Console.SetIn(new StringReader(string.Join("\n", lines)));
		Program.Main(new[] { scene });
		return output.ToString().Substring(from);
	}

	/// <summary>Types more lines into the running program.</summary>
	protected string Run(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines)
		{
			Program.Run(line);
		}
		return output.ToString().Substring(from);
	}

	protected static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	protected static T Get<T>(string name)
	{
		return Engine.Find(name).GetComponent<T>();
	}

	protected static Vector3 Position(string name)
	{
		return Find(name).transform.localPosition;
	}

	protected static Vector3 Scale(string name)
	{
		return Find(name).transform.localScale;
	}

	/// <summary>The lines that say a sound played, without their frame numbers.</summary>
	protected static string[] Sounds(string printed)
	{
		return printed.Split('\n').Where(l => l.Contains(" plays ")).Select(l => l.Substring(l.IndexOf(']') + 2).Trim()).ToArray();
	}

	/// <summary>The frame numbers at which sounds played.</summary>
	protected static int[] Frames(string printed)
	{
		return printed.Split('\n').Where(l => l.Contains(" plays ")).Select(l => int.Parse(l.Substring(7, l.IndexOf(']') - 7))).ToArray();
	}
}
