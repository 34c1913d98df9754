// Stand-in for the rest of Unity's UnityEngine API that the game's scripts call: maths, time,
// input, logging, level loads, saved values, rendering and sound placeholders, and the Android
// interop. Plain: what would reach the screen, the speaker or another app is printed instead.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Atan(float f)
		{
			return (float)Math.Atan(f);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>The upper bound is left out, as in Unity's int overload.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		/// <summary>The host's frame step, set by Engine.Frame.</summary>
		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>The touches that the host handed in for this frame.</summary>
		internal static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	/// <summary>Level loads and web pages are printed; a LoadLevel also drops the scene's objects.</summary>
	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel: " + name);
			Engine.LoadLevel();
		}

		public static void LoadLevelAdditive(string name)
		{
			Debug.Log("LoadLevelAdditive: " + name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}

	/// <summary>Saved values, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) ? (string)value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	/// <summary>Device facts; stand-in settings that a host may change.</summary>
	public static class SystemInfo
	{
		public static string operatingSystem = Environment.OSVersion.VersionString;
	}

	public static class Screen
	{
		public static int height = 960;
	}

	public static class GUI
	{
		internal static string clicked;

		/// <summary>True in the frame in which the host clicked the button with this label.</summary>
		public static bool Button(Rect position, string text)
		{
			return text == clicked;
		}
	}

	public class ScriptableObject : Object
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Material : Object
	{
	}

	/// <summary>Draws nothing: the material it shows and whether it shows are all there is.</summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Prints the name of each clip it is asked to play.</summary>
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("Sound: " + clip.name);
		}
	}

	public static class WWW
	{
		/// <summary>Escapes for a URL query: spaces as "+", other reserved characters as %XX.</summary>
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}

	/// <summary>
	/// Android's Java objects: each one is a description, and every call on it is printed and
	/// remembered, so an object handed to another call shows what was done to it.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		protected string description;
		private readonly List<string> calls = new List<string>();

		protected AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string className, params object[] args)
		{
			description = "new " + className + "(" + string.Join(", ", args) + ")";
			Debug.Log("Android: " + description);
		}

		public T GetStatic<T>(string fieldName)
		{
			Debug.Log("Android: " + description + "." + fieldName);
			return (T)(object)new AndroidJavaObject { description = description + "." + fieldName };
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			// A Java object that the method returns gets a wrapper of its own, named by the call.
			return typeof(T) == typeof(AndroidJavaObject)
				? (T)(object)new AndroidJavaObject { description = description + "." + methodName + "()" }
				: default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			string call = methodName + "(" + string.Join(", ", args) + ")";
			Debug.Log("Android: " + description + "." + call);
			calls.Add(call);
		}

		public void Dispose()
		{
			Debug.Log("Android: dispose " + description);
		}

		public override string ToString()
		{
			return description + (calls.Count == 0 ? string.Empty : " {" + string.Join(", ", calls) + "}");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			description = className;
			Debug.Log("Android: class " + className);
		}
	}
}
