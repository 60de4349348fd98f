// Stand-in for the game engine, which can't be had here: only the members that the scripts in src/ and the
// start in play/ call. It draws, plays and renders nothing; what the player would see or hear is printed, and
// play/ runs the frames and sends the scripts their messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString() => name;

		/// <summary>
		/// This stub removes the object at once, and only when it is a GameObject: a component
		/// passed here becomes Remove(null) and nothing is removed. Unity also destroys components,
		/// and it destroys after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.all.Remove(obj as GameObject);
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		/// <summary>
		/// An untagged object has an empty tag in this stub, where Unity gives "Untagged".
		/// </summary>
		public string tag = "";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public static GameObject Find(string name) => all.Find(o => o.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
		public List<(string method, float next, float rate)> invokes = new List<(string, float, float)>();

		public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Time.time + time, repeatRate));
	}

	public class Transform
	{
		public Vector3 position;

		public void Translate(Vector3 translation) => position = position + translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float sqrMagnitude => x * x + y * y + z * z;

		/// <summary>
		/// In this stub a zero vector becomes NaN, while Unity's Normalize sets a near-zero vector
		/// to zero.
		/// </summary>
		public void Normalize() => this = this * (1 / MathF.Sqrt(sqrMagnitude));

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool[] mouseDown = new bool[3];
		public static Vector3 acceleration;

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static bool GetMouseButtonDown(int button) => mouseDown[button];
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed here, while Unity reports the real screen.
		/// </summary>
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel, nextLevel = -1;

		public static void Quit()
		{
			Console.WriteLine("quit");
			Environment.Exit(0);
		}

		public static void OpenURL(string url) => Console.WriteLine("opens " + url);

		public static void LoadLevel(int index) => nextLevel = index;
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin fallback = new GUISkin();
		public static bool changed, enabled = true;
		public static string clicked;
		public static List<string> drawn = new List<string>();

		public static GUISkin skin { get => current ?? fallback; set => current = value; }

		public static bool Button(Rect position, string text)
		{
			string label = text.Trim();
			drawn.Add(label);
			bool click = label == clicked;
			changed |= click;
			return click;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void FlexibleSpace() { }
		public static void Space(float pixels) { }
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(new Rect(), text);
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static GUILayoutOption Width(float width) => new GUILayoutOption();
	}

	public class GUILayoutOption { }

	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { }
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class Texture2D : Object { }

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute && AudioListener.volume > 0)
				Console.WriteLine("plays " + clip);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color yellow => new Color(1, 1, 0);
		public static Color green => new Color(0, 1, 0);
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public class Collider : Component { }

	public class GUIText : Component
	{
		public string text = "";
	}
}
