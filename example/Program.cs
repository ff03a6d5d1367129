using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: registers the scenes, loads the one named (Menu when none) and reads commands from
/// standard input, one a line. Each command is handled at the start of a frame, which then runs.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		PlayerPrefs.Load();
		Engine.Load(args.Length > 0 ? args[0] : "Menu");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
		// The engine writes PlayerPrefs to disk when the application quits.
		PlayerPrefs.Save();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		int frames = 1;
		try
		{
			switch (words[0])
			{
				case "wait":
					frames = int.Parse(words[1]);
					break;
				case "press":
					Press(string.Join(" ", words.Skip(1)));
					break;
				case "mouse":
					Input.Press(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				case "release":
					Input.Release();
					break;
				case "show":
					Show(string.Join(" ", words.Skip(1)));
					break;
				default:
					Call(words);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException)
		{
			Console.WriteLine("cannot read: " + line);
		}
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>Type.Method [numbers...]: calls the method on the scene's active component of that type.</summary>
	static void Call(string[] words)
	{
		string[] name = words[0].Split('.');
		MonoBehaviour target = Engine.Live<MonoBehaviour>().FirstOrDefault(b => b.GetType().Name == name[0]);
		MethodInfo method = target == null || name.Length != 2 ? null : target.GetType().GetMethods().FirstOrDefault(m => m.Name == name[1] && m.GetParameters().Length == words.Length - 1);
		if (method == null)
		{
			Console.WriteLine("nothing known as " + string.Join(" ", words));
			return;
		}
		object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		try
		{
			method.Invoke(target, values);
		}
		catch (TargetInvocationException e)
		{
			Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
	}

	/// <summary>press NAME: a pointer-down on the named object.</summary>
	static void Press(string name)
	{
		GameObject o = GameObject.Find(name);
		if (!o)
		{
			Console.WriteLine("nothing known as " + name);
			return;
		}
		foreach (IPointerDownHandler handler in Engine.Live<Behaviour>().Where(b => b.gameObject == o).OfType<IPointerDownHandler>())
		{
			handler.OnPointerDown(new PointerEventData());
		}
	}

	/// <summary>show NAME: the object's active flag, transform and the state of its UI and sound.</summary>
	static void Show(string name)
	{
		GameObject o = Engine.Find(name);
		if (o == null)
		{
			Console.WriteLine("nothing known as " + name);
			return;
		}
		Transform t = o.transform;
		string state = name + ": active " + o.activeSelf + ", position " + t.localPosition + ", scale " + t.localScale + ", angles " + t.localEulerAngles;
		Text text = o.GetComponent<Text>();
		Button button = o.GetComponent<Button>();
		Image image = o.GetComponent<Image>();
		Canvas canvas = o.GetComponent<Canvas>();
		AudioSource source = o.GetComponent<AudioSource>();
		state += text ? ", text \"" + text.text + "\"" : "";
		state += button ? ", interactable " + button.interactable : "";
		state += image ? ", alpha " + image.alpha : "";
		state += canvas ? ", canvas enabled " + canvas.enabled : "";
		state += source ? ", clip " + (source.clip ? source.clip.name : "none") + " pitch " + source.pitch : "";
		Console.WriteLine(state);
	}
}
