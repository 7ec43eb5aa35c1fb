// The host's part of Unity: the commands that stand for a player's taps, drags and looks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Start ()
	{
		Levels.Register();
		Player.Begin("MainMenu");
	}

	/// <summary>
	/// Words are split on spaces with empty entries dropped, so runs of spaces are harmless and a
	/// blank line does nothing; a command missing an argument throws on its index, and the read
	/// loop in Program prints the message.
	/// </summary>
	public static void Run (string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		switch (a[0]) {
		// LoadLevel only records the request, which takes effect at the start of a frame, so a
		// frame is run at once and the next command meets the new level.
		case "level": Application.LoadLevel(a[1]); Player.Frame(); break;
		case "wait": Player.Wait(Number(a[1])); break;
		case "click": Click(a[1]); Player.Frame(); break;
		case "drag": Player.Drag(Number(a[1]), Number(a[2]), Number(a[3]), Number(a[4])); break;
		case "space": Player.Hold(KeyCode.Space); break;
		case "touch": Player.Touch(int.Parse(a[1])); break;
		case "hit": Hit(a[1]); Player.Frame(); break;
		case "out": foreach (GameObject ball in Thrown()) ball.SendMessage("OnBecameInvisible"); Player.Frame(); break;
		case "show": Show(); break;
		default: Console.WriteLine("unknown command: " + a[0]); break;
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" means a half on any machine, where a comma-decimal culture would
	/// reject it.
	/// </summary>
	static float Number (string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>OnClick to the object of that name, else the component method of that name, as an NGUI button does.</summary>
	static void Click (string name)
	{
		GameObject target = GameObject.Find(name);
		if (target != null) { target.SendMessage("OnClick"); return; }
		foreach (Component c in Player.Objects().SelectMany(g => g.GetComponents<Component>())) {
			// DeclaredOnly keeps to methods the component's own class declares, so inherited ones
			// such as MonoBehaviour.Invoke never match; the first component in Player.Objects
			// order that declares the name wins, and Invoke with null requires the method to take
			// no parameters.
			MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (m != null) { m.Invoke(c, null); return; }
		}
		Console.WriteLine("nothing to click: " + name);
	}

	// A waiting ball is a trigger; touchControl makes it solid when it throws it.
	static IEnumerable<GameObject> Thrown ()
	{
		return Player.Objects().Where(g => g.GetComponent<ballControl>() != null && !g.collider.isTrigger);
	}

	static void Hit (string name)
	{
		GameObject target = GameObject.Find(name), ball = Thrown().LastOrDefault();
		if (target == null || ball == null) { Console.WriteLine("nothing to hit: " + name); return; }
		ball.transform.position = target.transform.position;
		ball.SendMessage("OnCollisionEnter", new Collision(target));
	}

	static void Show ()
	{
		Console.WriteLine("level " + Application.loadedLevelName + ", language " + Localization.language);
		foreach (GameObject g in Player.Objects()) if (g.transform.parent == null) Show(g.transform, "  ");
	}

	static void Show (Transform t, string indent)
	{
		if (!t.gameObject.activeSelf) return;
		// Components whose Describe gives null, such as every Transform, add nothing to the
		// printed line.
		IEnumerable<string> seen = t.GetComponents<Component>().Select(c => c.Describe()).Where(s => s != null);
		Console.WriteLine(indent + t.name + " " + t.position + string.Concat(seen.Select(s => ", " + s)));
		foreach (Transform child in t) Show(child, indent + "  ");
	}
}
