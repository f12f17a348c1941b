// Stand-in for the Unity engine (old 4.x scripting API), which can't run here: only the members the
// game's scripts call, and Engine, which plays the engine's part (its objects, its frame loop and
// the report of what a person would see or what leaves the game).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> reports = new List<string>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static List<Touch> nextTouches = new List<Touch>();

		/// <summary>
		/// Prints one line of what a person would see or what leaves the game, and keeps it.
		/// </summary>
		public static void Report(string line)
		{
			reports.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>
		/// A touch at this screen point (origin bottom left) that begins and ends in the next frame.
		/// </summary>
		public static void Tap(float x, float y)
		{
			nextTouches.Add(new Touch { position = new Vector2(x, y) });
		}

		/// <summary>
		/// Runs one frame of the given length: Start of each behaviour not yet started, Update of
		/// each, then coroutines and UI.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			Time.frameCount++;
			Input.touches = nextTouches;
			nextTouches = new List<Touch>();
			Moga_Input.NextFrame();
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				Call(behaviour, "Update");
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				behaviour.RunCoroutines();
			}
			UIObject.Frame(Input.touches, seconds);
		}

		/// <summary>
		/// Puts every stand-in back as it was at start: objects, statics and events.
		/// </summary>
		public static void Reset()
		{
			foreach (Type type in typeof(Engine).Assembly.GetTypes())
			{
				ResetStatics(type);
			}
		}

		/// <summary>
		/// Clears a type's static fields and runs its field initializers again.
		/// </summary>
		public static void ResetStatics(Type type)
		{
			if (type.ContainsGenericParameters)
			{
				return;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				}
			}
			if (type.TypeInitializer != null)
			{
				// Reflection runs a type initializer only once, so it is called through its address.
				unsafe
				{
					((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
				}
			}
		}

		/// <summary>
		/// Calls a method without arguments by name, whatever its access, as the engine calls
		/// Awake, Start, Update and SendMessage's receivers.
		/// </summary>
		internal static void Call(object target, string method)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info != null)
			{
				info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class GameObject
	{
		public string name;
		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				Engine.behaviours.Add(behaviour);
				Engine.Call(behaviour, "Awake");
			}
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				Engine.Call(component, methodName);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		private List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>
		/// Runs the routine at once up to its first yield; the frame loop resumes it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			coroutines.Add(coroutine);
			Step(coroutine);
		}

		public void StopAllCoroutines()
		{
			coroutines.Clear();
		}

		internal void RunCoroutines()
		{
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				// A yield never resumes in the frame it was made in, and a WaitForSeconds resumes
				// once that much frame time has passed.
				if (coroutines.Contains(coroutine) && Time.frameCount > coroutine.frame && Time.time + 0.001f >= coroutine.resumeAt)
				{
					Step(coroutine);
				}
			}
		}

		private void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.frame = Time.frameCount;
			coroutine.resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
		}

		private class Coroutine
		{
			public IEnumerator routine;
			public int frame;
			public float resumeAt;
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.Report("AudioSource.Play(" + gameObject.name + ")");
		}
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class GUITexture : Component
	{
		public bool enabled = true;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// True inside pixelInset, whether the texture is enabled or not.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color grey
		{
			get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format("(x:{0:F0}, y:{1:F0}, width:{2:F0}, height:{3:F0})", x, y, width, height);
		}
	}

	public enum KeyCode
	{
		None,
		JoystickButton0,
		JoystickButton1,
		JoystickButton2,
		JoystickButton3,
		JoystickButton4
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Mathf
	{
		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		internal static List<Touch> touches = new List<Touch>();

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static string openedURL;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Engine.Report("Application.LoadLevel(" + name + ")");
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Engine.Report("Application.OpenURL(" + url + ")");
		}
	}

	/// <summary>
	/// Saved settings, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		public static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			saved.TryGetValue(key, out value);
			return value;
		}
	}
}
