using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the demo as the player would: builds the start scene, then reads commands from standard
/// input, one a line, and runs frames (see README).
/// </summary>
public static class Program
{
	public static int Main()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.BuildStart();
		Run(Console.In, Console.Out);
		Player.Shutdown();
		return 0;
	}

	/// <summary>Runs commands until quit, the end of input, or the program asks to quit.</summary>
	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		while (!Player.quitRequested && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			try
			{
				Execute(line, output);
			}
			catch (Exception e)
			{
				output.WriteLine("error: " + e.Message);
			}
		}
	}

	public static void Execute(string line, TextWriter output)
	{
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
		switch (command)
		{
			case "frames":
				int count = int.Parse(rest);
				for (int i = 0; i < count && !Player.quitRequested; i++)
					Player.Frame();
				break;
			case "press": Input.Press(rest); break;
			case "hold": Input.Hold(rest); break;
			case "release": Input.Release(rest); break;
			case "axis": Input.SetAxis(Head(rest), Number(rest)); break;
			case "mouse":
				string[] xy = rest.Split(' ');
				Input.mousePosition = new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0f);
				break;
			case "click": GUI.QueueClick(rest); break;
			case "slide": GUI.QueueSlide(Head(rest), Number(rest)); break;
			case "collide":
				GameObject hit = Find(Head(rest));
				Player.ReportCollision(hit, -hit.transform.forward * Number(rest), hit.transform.position + hit.transform.forward * 2f, -hit.transform.forward);
				break;
			case "focus": Player.SetFocus(rest != "off"); break;
			case "gui":
				foreach (GUIControl control in GUI.lastPass)
					output.WriteLine(control);
				break;
			case "show":
				foreach (GameObject go in FindAll(rest))
					Show(go, output);
				break;
			case "engine":
				output.WriteLine("time {0:0.00} timeScale {1} frame {2} audioPaused {3}", Time.time, Time.timeScale, Time.frameCount, AudioListener.pause);
				output.WriteLine("screen {0}x{1} fullScreen {2} cursor shown {3} locked {4}", Screen.width, Screen.height, Screen.fullScreen, Screen.showCursor, Screen.lockCursor);
				output.WriteLine("level {0}", Application.loadedLevelName);
				foreach (string render in Player.renderLog)
					output.WriteLine("render " + render);
				break;
			default:
				output.WriteLine("unknown command: " + command);
				break;
		}
	}

	// "NAME VALUE" with the name possibly holding spaces: the value is the last word.
	static string Head(string rest)
	{
		int last = rest.LastIndexOf(' ');
		return last < 0 ? string.Empty : rest.Substring(0, last);
	}

	static float Number(string rest)
	{
		return float.Parse(rest.Substring(rest.LastIndexOf(' ') + 1), CultureInfo.InvariantCulture);
	}

	/// <summary>The scene object at a path of names joined by '/'.</summary>
	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		Transform current = null;
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
			if (go.transform.parent == null && go.name == names[0]) current = go.transform;
		for (int i = 1; current != null && i < names.Length; i++)
			current = current.Find(names[i]);
		if (current == null) throw new ArgumentException("no object " + path);
		return current.gameObject;
	}

	/// <summary>Every scene object at a path of names joined by '/': siblings of one name all match.</summary>
	public static List<GameObject> FindAll(string path)
	{
		string[] names = path.Split('/');
		List<Transform> current = new List<Transform>();
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
			if (go.transform.parent == null && go.name == names[0]) current.Add(go.transform);
		for (int i = 1; i < names.Length; i++)
			current = current.SelectMany(t => t.Cast<Transform>()).Where(t => t.name == names[i]).ToList();
		if (current.Count == 0) throw new ArgumentException("no object " + path);
		return current.Select(t => t.gameObject).ToList();
	}

	static readonly HashSet<string> s_skipped = new HashSet<string> { "transform", "gameObject", "camera", "renderer", "rigidbody", "tag", "hideFlags", "name", "enabled" };

	/// <summary>Prints an object and each of its components: enabled, public property values.</summary>
	public static void Show(GameObject go, TextWriter output)
	{
		output.WriteLine("{0} active {1} layer {2}", go.name, go.activeInHierarchy, go.layer);
		foreach (Component c in go.GetComponents<Component>())
		{
			PropertyInfo enabled = c.GetType().GetProperty("enabled");
			output.WriteLine("  {0}{1}", c.GetType().Name, enabled != null ? " enabled " + enabled.GetValue(c) : string.Empty);
			foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				if (p.GetIndexParameters().Length > 0 || s_skipped.Contains(p.Name) || p.GetMethod == null) continue;
				object value;
				try { value = p.GetValue(c); }
				catch (TargetInvocationException) { continue; }
				output.WriteLine("    {0} = {1}", p.Name, Format(value));
			}
			// Indexed getters (GetX(int i) beside an int count), one line an index.
			PropertyInfo count = c.GetType().GetProperty("count");
			if (count == null || count.PropertyType != typeof(int)) continue;
			foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				if (m.Name.StartsWith("Get") && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(int))
					for (int i = 0; i < (int)count.GetValue(c); i++)
						output.WriteLine("    {0}({1}) = {2}", m.Name, i, Format(m.Invoke(c, new object[] { i })));
		}
	}

	static string Format(object value)
	{
		if (value == null) return "null";
		Mesh mesh = value as Mesh;
		if (mesh) return MeshExtent(mesh);
		if (value is Particle)
		{
			Particle p = (Particle)value;
			return string.Format(CultureInfo.InvariantCulture, "{0} energy {1:0.###}/{2:0.###} alpha {3:0.###}", p.position, p.energy, p.startEnergy, p.color.a);
		}
		UnityEngine.Object obj = value as UnityEngine.Object;
		if (obj is UnityEngine.Object) return obj ? obj.name : "null";
		if (value is string) return "\"" + value + "\"";
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		if (value is float) return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// <summary>A mesh as its name, vertex count and the box its vertices span.</summary>
	static string MeshExtent(Mesh mesh)
	{
		Vector3[] v = mesh.vertices;
		Vector3 min = v.Length > 0 ? v[0] : Vector3.zero, max = min;
		foreach (Vector3 p in v)
		{
			min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
			max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
		}
		return string.Format(CultureInfo.InvariantCulture, "{0} ({1} vertices from {2} to {3})", mesh.name, v.Length, Format3(min), Format3(max));
	}

	static string Format3(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", v.x, v.y, v.z);
	}
}
