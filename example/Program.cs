/*
 * Registers the scenes, opens the splash scene and advances one frame, then reads standard input a
 * line at a time until it ends or the host asks to quit. Blank lines and lines starting with "#"
 * are skipped; every other line is echoed as "> line" and handed to Run. Run splits the line on
 * spaces and dispatches on the first word, and most commands advance one host frame afterwards so
 * their effect shows before the next line. Find resolves object paths for the commands, and Show
 * and PathOf print the active objects with what they display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The console driver: starts at the splash scene and runs the player's actions, one a line, from
/// standard input (see README).
/// </summary>
public static class Program
{
	// What only a paid answer from the store sends (IAPManager.Purchased, IAPReferences): send refuses it.
	static readonly string[] paidOnly = { "FullVersionBought", "BannerDisabled", "AllHeroesUnlocked", "PillbugUnlocked", "PurchasedItemPack", "UpdateSubscriptionTime", "Purchased" };

	public static int Main(string[] args)
	{
		Scenes.Register();
		Host.StartScene(Scenes.SPLASH);
		Host.Frame();
		string line;
		// QuitRequested is checked before each read, so a command that asks to quit ends the loop
		// without consuming another line.
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			// A failing command, such as a missing word, a bad number or an unknown object, prints
			// its message and the next line still runs; Main returns 0 either way.
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
		return 0;
	}

	/// <summary>
	/// Runs one command of the driver; the tests call it too.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest is everything after the first space, trimmed, with inner spacing kept: "type  hello
		// world" gives "hello  world".
		string rest = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : string.Empty;
		switch (words[0])
		{
			case "wait":
				Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "tap":
				// A third word taps that item index of a scroll list; without it the object's
				// button is tapped.
				if (words.Length > 2)
					Find(words[1]).GetComponent<UIScrollList>().TapItem(int.Parse(words[2]));
				else
					Find(words[1]).GetComponent<UIButton>().Tap();
				Host.Frame();
				break;
			case "scroll":
				Find(words[1]).GetComponent<UIScrollList>().SnapTo(int.Parse(words[2]));
				Host.Frame();
				break;
			case "send":
				// The refusal comes before Find, so a refused message never reaches any object.
				if (paidOnly.Contains(words[2]))
					throw new ArgumentException("refused: only a paid purchase sends " + words[2]);
				// Words from the fourth on are rejoined with single spaces and converted by
				// Argument: "send Obj SetValue 2.5" sends the float 2.5.
				if (words.Length > 3)
					Find(words[1]).SendMessage(words[2], Argument(string.Join(" ", words.Skip(3))));
				else
					Find(words[1]).SendMessage(words[2]);
				Host.Frame();
				break;
			case "key":
				// Enum.Parse is case-sensitive here, so the word must match a KeyCode member name
				// exactly, such as "Escape".
				Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Host.Frame();
				break;
			case "type":
				Host.Type(rest);
				Host.Frame();
				break;
			case "screen":
				// screen changes the size without advancing a frame.
				Host.SetScreen(int.Parse(words[1]), int.Parse(words[2]));
				break;
			case "app":
				// Any word other than "pause" resumes the application.
				Host.ApplicationPause(words[1] == "pause");
				Host.Frame();
				break;
			case "collide":
				Host.CollisionStay(Find(words[1]), Find(words[2]));
				Host.Frame();
				break;
			case "device":
				// The device's settings: its automatic date and time, and whether mail is set up.
				if (words[1] == "autotime")
					DateTimeBinding.instance.showMessage = words[2] == "off";
				else if (words[1] == "mail")
					Prime31.Etcetera.CanSendMail = words[2] == "on";
				else
					throw new ArgumentException("unknown device setting " + words[1]);
				break;
			case "show":
				foreach (string shown in Show(words.Length > 1 ? words[1] : null))
					Console.WriteLine(shown);
				break;
			case "prefs":
				foreach (string pref in PlayerPrefs.Dump())
					Console.WriteLine(pref);
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}

	/// <summary>
	/// Int is tried before float, so "3" arrives as int 3 and "3.0" as a float; "true" or "True"
	/// becomes a bool, and anything else stays a string.
	/// </summary>
	static object Argument(string text)
	{
		int whole;
		float number;
		bool flag;
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
			return whole;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			return number;
		if (bool.TryParse(text, out flag))
			return flag;
		return text;
	}

	/// <summary>
	/// The active object at a path ("a/b/c"), as GameObject.Find finds it.
	/// </summary>
	public static GameObject Find(string path)
	{
		GameObject found = GameObject.Find(path);
		// GameObject.Find sees only active objects, so an inactive one is reported as missing.
		if (found == null)
			throw new ArgumentException("no active object " + path);
		return found;
	}

	public static string PathOf(Transform t)
	{
		// Builds the path by recursing up to the root: child C of B under root A gives "A/B/C".
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	/// <summary>
	/// One line an active object under path: its path, then what it shows.
	/// </summary>
	public static List<string> Show(string path)
	{
		List<string> lines = new List<string>();
		IEnumerable<GameObject> objects = Host.AllObjects().Where(o => o.activeInHierarchy);
		if (path != null)
		{
			Transform root = Find(path).transform;
			// The root is matched exactly, and descendants by the prefix path plus "/", so a root
			// "Menu" does not pull in a sibling "MenuBar".
			objects = objects.Where(o => o.transform == root || PathOf(o.transform).StartsWith(PathOf(root) + "/"));
		}
		foreach (GameObject o in objects)
		{
			string shown = PathOf(o.transform);
			SpriteText text = o.GetComponent<SpriteText>();
			UIButton button = o.GetComponent<UIButton>();
			UIProgressBar bar = o.GetComponent<UIProgressBar>();
			UIPanelManager panels = o.GetComponent<UIPanelManager>();
			if (text != null)
				shown += " text=\"" + text.Text + "\"" + (text.font == null ? "" : " font=" + text.font.name);
			if (button != null)
				shown += " button=" + button.controlState + (string.IsNullOrEmpty(button.Text) ? "" : " \"" + button.Text + "\"");
			if (o.renderer != null)
				shown += " renderer=" + (o.renderer.enabled ? "on" : "off");
			// Scale and z appear only when they differ from one and zero, which keeps the usual
			// lines short.
			if (o.transform.localScale != Vector3.one)
				shown += " scale=" + o.transform.localScale;
			if (o.transform.localPosition.z != 0)
				shown += " z=" + o.transform.localPosition.z.ToString(CultureInfo.InvariantCulture);
			if (bar != null)
				shown += " value=" + bar.Value.ToString(CultureInfo.InvariantCulture);
			if (panels != null && panels.CurrentPanel != null)
				shown += " panel=" + panels.CurrentPanel.name;
			lines.Add(shown);
		}
		return lines;
	}
}
