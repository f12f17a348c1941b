using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts named on the command line: builds their scene, then runs
/// its frames and hands on the touches, pad presses and settings typed on standard input.
/// </summary>
public static class Host
{
	private const float step = 0.02f;
	private static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	private static Moga_ControllerManager pad;

	public static int Main(string[] args)
	{
		List<string> settings = new List<string>();
		List<Type> types = new List<Type>();
		foreach (string arg in args)
		{
			if (arg.Contains("="))
			{
				settings.Add(arg);
				continue;
			}
			Type type = typeof(Stuff).Assembly.GetType(arg);
			if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
			{
				Console.WriteLine("unknown script: " + arg);
				return 2;
			}
			types.Add(type);
		}
		// The screen, the pad and Stuff are set before any script wakes; the scripts' own fields
		// after, as a scene's inspector sets them.
		settings.FindAll(s => !isScriptField(s)).ForEach(set);
		BuildScene();
		types.ForEach(type => Put(type));
		settings.FindAll(isScriptField).ForEach(set);
		Engine.Frame(step);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length > 0)
			{
				for (int frames = run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)); frames > 0; frames--)
				{
					Engine.Frame(step);
				}
			}
		}
		show();
		return 0;
	}

	/// <summary>
	/// The objects a scene holds for the scripts to look up by name, and the reward listener.
	/// </summary>
	public static void BuildScene()
	{
		pad = new GameObject("MogaControllerManager").AddComponent<Moga_ControllerManager>();
		new GameObject("PlayHavenContentRequester").AddComponent<PlayHavenContentRequester>();
		new GameObject("Text_EnemyAccuracy").AddComponent<GUIText>();
		new GameObject("Text_GoldAwarded").AddComponent<GUIText>();
		new GameObject("ad_rewards").AddComponent<ad_rewards>();
	}

	/// <summary>
	/// Puts the script on an object of its own with an AudioSource and a GUITexture, and gives each
	/// public Texture2D field a blank placeholder named after the field, as a scene's inspector would.
	/// </summary>
	public static MonoBehaviour Put(Type type)
	{
		GameObject gameObject = new GameObject(type.Name);
		gameObject.AddComponent<AudioSource>();
		gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 128, 128);
		MonoBehaviour script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
		foreach (FieldInfo field in type.GetFields())
		{
			if (field.FieldType == typeof(Texture2D))
			{
				field.SetValue(script, new Texture2D { name = field.Name });
			}
		}
		scripts.Add(script);
		return script;
	}

	/// <summary>
	/// Carries out one command; gives the number of frames it runs.
	/// </summary>
	private static int run(string[] words)
	{
		if (words.Length == 1 && words[0].Contains("="))
		{
			set(words[0]);
		}
		else if (words[0] == "tap" && words.Length == 3)
		{
			Engine.Tap(number(words[1]), number(words[2]));
		}
		else if (words[0] == "tap" && words.Length == 2)
		{
			tap(words[1]);
		}
		else if (words[0] == "press" && words.Length == 2)
		{
			FieldInfo button = typeof(Moga_ControllerManager).GetField("p1Button" + words[1]);
			if (button == null)
			{
				Console.WriteLine("unknown button: " + words[1]);
			}
			else
			{
				Moga_Input.Press((KeyCode)button.GetValue(pad));
			}
		}
		else if (words[0] == "stick" && words.Length == 3 && (words[1] == "Horizontal" || words[1] == "LookHorizontal"))
		{
			Moga_Input.sticks[words[1]] = number(words[2]);
		}
		else if (words[0] == "wait" && words.Length == 2)
		{
			return Math.Max(1, (int)Math.Round(number(words[1]) / step));
		}
		else if (words[0] == "show" && words.Length == 1)
		{
			show();
		}
		else
		{
			Console.WriteLine("unknown command: " + string.Join(" ", words));
		}
		return 1;
	}

	/// <summary>
	/// A touch at the centre of the UIToolkit button with this image, else of the GUITexture of the
	/// object with this name.
	/// </summary>
	private static void tap(string name)
	{
		UIButton button = UIButton.Find(name);
		GameObject gameObject = GameObject.Find(name);
		GUITexture gui = gameObject != null ? gameObject.GetComponent<GUITexture>() : null;
		if (button != null)
		{
			Engine.Tap(button.centre.x, button.centre.y);
		}
		else if (gui != null)
		{
			Engine.Tap(gui.pixelInset.x + gui.pixelInset.width / 2f, gui.pixelInset.y + gui.pixelInset.height / 2f);
		}
		else
		{
			Console.WriteLine("unknown button: " + name);
		}
	}

	private static bool isScriptField(string setting)
	{
		string name = setting.Split('=')[0];
		return name != "screen" && name != "gamepad" && !name.StartsWith("Stuff.");
	}

	/// <summary>
	/// NAME=VALUE: screen=WIDTHxHEIGHT, gamepad=on or pro, Stuff.FIELD, or a public field of the
	/// scripts. Stuff's arrays, the purchase states, are not set.
	/// </summary>
	private static void set(string setting)
	{
		string name = setting.Substring(0, setting.IndexOf('='));
		string value = setting.Substring(name.Length + 1);
		try
		{
			if (name == "screen")
			{
				string[] size = value.Split('x');
				Screen.width = int.Parse(size[0]);
				Screen.height = int.Parse(size[1]);
				return;
			}
			if (name == "gamepad")
			{
				Moga_Input.connected = value == "on" || value == "pro";
				Moga_Input.pro = value == "pro";
				return;
			}
			bool found = false;
			if (name.StartsWith("Stuff."))
			{
				found = setField(typeof(Stuff).GetField(name.Substring(6)), null, value);
			}
			foreach (MonoBehaviour script in scripts)
			{
				found |= setField(script.GetType().GetField(name), script, value);
			}
			if (!found)
			{
				Console.WriteLine("unknown field: " + name);
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("bad value: " + setting);
		}
	}

	private static bool setField(FieldInfo field, object target, string value)
	{
		if (field == null || !(field.FieldType == typeof(string) || field.FieldType == typeof(int) || field.FieldType == typeof(bool) || field.FieldType == typeof(float)))
		{
			return false;
		}
		field.SetValue(target, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
		return true;
	}

	private static float number(string word)
	{
		float value;
		if (!float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
		{
			Console.WriteLine("bad number: " + word);
		}
		return value;
	}

	private static void show()
	{
		Console.WriteLine("level loaded: " + Application.loadedLevelName);
		Console.WriteLine("URL opened: " + Application.openedURL);
		foreach (GameObject gameObject in Engine.objects)
		{
			GUIText text = gameObject.guiText;
			GUITexture gui = gameObject.GetComponent<GUITexture>();
			if (text != null)
			{
				Console.WriteLine(gameObject.name + " text: " + text.text);
			}
			if (gui != null)
			{
				Console.WriteLine(gameObject.name + " texture: enabled " + gui.enabled + ", " + (gui.texture != null ? gui.texture.name : "none") + ", " + gui.color + ", inset " + gui.pixelInset);
			}
		}
		foreach (UIButton button in UIButton.made)
		{
			Console.WriteLine("button " + button.image + ": centre " + button.centre + ", scale " + button.localScale);
		}
		foreach (FieldInfo field in typeof(Stuff).GetFields())
		{
			if (!field.FieldType.IsArray)
			{
				Console.WriteLine("Stuff." + field.Name + " = " + field.GetValue(null));
			}
		}
		foreach (KeyValuePair<string, int> pref in PlayerPrefs.saved)
		{
			Console.WriteLine("PlayerPrefs " + pref.Key + " = " + pref.Value);
		}
	}
}
