// The start: does the engine's part for the scripts in src/. It lays out the objects of a level, runs frames of
// 0.1 s, sends the scripts their messages and hands on the commands the player types, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Load(0);
for (string line; (line = Console.ReadLine()) != null;)
{
	var words = line.Trim().Split(' ', 2);
	string command = words[0], arg = words.Length > 1 ? words[1] : "";
	float.TryParse(arg, out float number);
	var target = GameObject.Find(arg)?.GetComponent<Collider>();
	switch (command)
	{
		case "wait":
			for (int i = 0; i < Math.Round(number * 10); i++)
				Frame();
			break;
		case "click":
			GUI.clicked = arg;
			Frame();
			GUI.clicked = null;
			if (!GUI.drawn.Contains(arg))
				Console.WriteLine($"no button \"{arg}\"");
			break;
		case "tap":
			Input.mouseDown[0] = true;
			Frame();
			Input.mouseDown[0] = false;
			break;
		case "axis":
			Input.axes["Vertical"] = number;
			break;
		case "tilt":
			Input.acceleration = new Vector3(number, 0, 0);
			break;
		case "enter" or "exit" or "up" or "touch" when target == null:
			Console.WriteLine($"no object with a collider named {arg}");
			break;
		case "enter" or "exit" or "up":
			Frame(() => Send(target.gameObject, "OnMouse" + char.ToUpper(command[0]) + command[1..]));
			break;
		case "touch":
			Frame(() => Send(GameObject.Find("Car"), "OnTriggerEnter", target));
			break;
		case "show":
			Console.WriteLine($"level {Application.loadedLevel}, time scale {Time.timeScale}, volume {AudioListener.volume}, sleep timeout {Screen.sleepTimeout}");
			Console.WriteLine("buttons:" + string.Concat(GUI.drawn.Distinct().Select(label => $" [{label}]")));
			foreach (var o in GameObject.all)
			{
				string renderer = o.GetComponent<Renderer>() is Renderer r ? $" colour {r.material.color}" : "";
				string text = o.GetComponent<GUIText>() is GUIText t ? $" text \"{t.text}\"" : "";
				var fields = Scripts(o).Select(s => $" {s.GetType().Name}:" + string.Concat(s.GetType()
					.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
					.Select(f => $" {f.Name}={f.GetValue(s)}")));
				Console.WriteLine($"{o.name} {o.transform.position}{renderer}{text}{string.Concat(fields)}");
			}
			break;
		default:
			Console.WriteLine($"unknown command: {line}");
			break;
	}
}

// One frame: the events of this frame, every script's Update, the InvokeRepeating calls that are due on game
// time, every script's OnGUI twice, as the engine sends it for the click and again to repaint; then a level that
// a script asked for is loaded.
static void Frame(Action events = null)
{
	Time.deltaTime = 0.1f * Time.timeScale;
	Time.time += Time.deltaTime;
	events?.Invoke();
	Send(null, "Update");
	foreach (var script in Scripts(null))
		for (int i = 0; i < script.invokes.Count; i++)
			while (script.invokes[i].next <= Time.time + 0.001f)
			{
				var (method, next, rate) = script.invokes[i];
				script.invokes[i] = (method, next + rate, rate);
				Call(script, method);
			}
	GUI.drawn.Clear();
	Send(null, "OnGUI");
	GUI.clicked = null;
	Send(null, "OnGUI");
	if (Application.nextLevel >= 0)
		Load(Application.nextLevel);
}

// The objects of a level; scenes are not written, so every level has the same ones.
static void Load(int level)
{
	Application.loadedLevel = level;
	Application.nextLevel = -1;
	GameObject.all.Clear();
	var car = new GameObject("Car");
	car.transform.position = new Vector3(0, 0.5f, 0);
	car.AddComponent<Collider>();
	car.AddComponent<AudioSource>();
	var hit = car.AddComponent<Hit>();
	hit.Coin = new AudioClip { name = "coin" };
	hit.Goat = new AudioClip { name = "goat" };
	car.AddComponent<player>();
	car.AddComponent<sense>();
	car.AddComponent<ForwardMover>().speed = 5;
	car.AddComponent<PositionClamp>();
	car.AddComponent<LevelTwoTrigger>();
	car.AddComponent<Timer>();
	new GameObject("Start").AddComponent<GUIText>();
	new GameObject("Warning Text").AddComponent<GUIText>().text = "Watch out for sheep";
	foreach (var (name, tag) in new[] { ("Coin 1", "Coin"), ("Coin 2", "Coin"), ("Sheep", "Sheep"), ("Level 2", "LEVEL2") })
		new GameObject(name) { tag = tag }.AddComponent<Collider>();
	var hud = new GameObject("HUD");
	hud.AddComponent<Pause>();
	hud.AddComponent<Button>();
	hud.AddComponent<Quit>();
	hud.AddComponent<Restart>();
	var sound = new GameObject("Sound");
	sound.AddComponent<Sound>();
	sound.AddComponent<AudioSource>();
	Menu<LevelStartButton>("Play");
	Menu<StoreLink>("Store");
	Menu<Facebook>("Facebook");
	Send(null, "Awake");
	Send(null, "Start");
}

static void Menu<T>(string name) where T : MonoBehaviour, new()
{
	var button = new GameObject(name);
	button.AddComponent<Collider>();
	button.AddComponent<Renderer>();
	button.AddComponent<AudioSource>();
	typeof(T).GetField("click").SetValue(button.AddComponent<T>(), new AudioClip { name = "click" });
}

static List<MonoBehaviour> Scripts(GameObject only) => (only == null ? GameObject.all : [only]).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

// Sends a message to the scripts of one object, or of every object, skipping any destroyed on the way.
static void Send(GameObject to, string message, params object[] args)
{
	foreach (var script in Scripts(to))
		if (GameObject.all.Contains(script.gameObject))
		{
			GUI.changed = false;
			Call(script, message, args);
		}
}

static void Call(MonoBehaviour script, string method, params object[] args) =>
	script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
