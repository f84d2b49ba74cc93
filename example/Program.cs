// The host's part (README): registers the scenes, opens the loading screen (or, with --scene, that
// scene) and runs the game on the simulated clock, one typed command a line, until the input ends or
// the game quits.
//   dotnet run --project example -- [--prefs FILE] [--scene N]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Setting both the thread default and the current culture to invariant means floats always parse
// and print with a dot as the decimal separator, whatever the machine's locale. That covers
// parsing arguments such as "wait 0.4" and printing positions in state.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Engine.Reset();
Engine.Platform = RuntimePlatform.Android;
Engine.ScreenWidth = 1280;
Engine.ScreenHeight = 720;
// A flag counts only when a value follows it. A trailing --prefs with nothing after it is ignored,
// and PlayerPrefs.Open is not called.
int prefs = Array.IndexOf(args, "--prefs");
if (prefs >= 0 && prefs + 1 < args.Length) PlayerPrefs.Open(args[prefs + 1]);
// The scenes are registered before LoadScene asks for one by number.
Scenes.Register();
int scene = Array.IndexOf(args, "--scene");
// Without --scene, scene 0 (the loading screen) opens. The value after --scene goes through
// int.Parse, so it must be a whole number.
Engine.LoadScene(scene >= 0 && scene + 1 < args.Length ? int.Parse(args[scene + 1]) : 0);
string line;
while (!Engine.HasQuit && (line = Console.ReadLine()) != null) Commands.Run(line);

/// <summary>The typed commands (README): tap, key, wait, touch, enter, show, state.</summary>
public static class Commands
{
	/// <summary>
	/// Splitting drops empty entries, so a run of spaces counts as one. An empty line, or one whose
	/// first word starts with #, is skipped as a comment. The first word picks the command and is
	/// then removed, so each case sees only its operands.
	/// </summary>
	public static void Run(string line)
	{
		List<string> words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
		if (words.Count == 0 || words[0].StartsWith("#")) return;
		string command = words[0];
		words.RemoveAt(0);
		switch (command)
		{
			case "tap":
				// Take leaves at least one word, the message name. Example: "tap Main Camera Foo
				// 3" first tries "Main Camera Foo", then "Main Camera", which matches, so words
				// becomes [Foo, 3].
				GameObject target = Take(words, 1);
				if (target == null) return;
				object arg = null;
				// The words after the message name form one argument, tried as an int, then a
				// float, then an object name. "3" gives the int 3 and "2.5" the float 2.5. An
				// unknown name prints an error and nothing is sent.
				if (words.Count > 1)
				{
					string a = string.Join(" ", words.Skip(1));
					if (int.TryParse(a, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) arg = i;
					else if (float.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) arg = f;
					else if ((arg = Known(a)) == null) return;
				}
				// An inactive target is only reported; the message is still sent to it.
				if (!target.activeInHierarchy) Print(target.name + " is not active: the tap does nothing");
				target.SendMessage(words[0], arg);
				Engine.Step();
				break;
			case "key":
				// Key names parse without regard to case, so "escape" and "Escape" both work.
				if (words.Count == 0 || !Enum.TryParse(words[0], true, out KeyCode key)) { Print("unknown key: " + string.Join(" ", words)); return; }
				Engine.PressKey(key);
				Engine.Step();
				Engine.Step();
				break;
			case "wait":
				// The seconds may have a fraction written with a dot, as in "wait 0.4". Anything
				// else prints a hint and runs nothing.
				if (words.Count == 0 || !float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) { Print("wait needs a number of seconds"); return; }
				Engine.Run(seconds);
				break;
			case "touch":
			case "enter":
				// The first name is the longest leading run that still leaves one word, and all
				// the remaining words form the second name. So "touch BluePlayer1 SoccerBall"
				// pairs those two objects. When the first name is unknown, the second is not
				// looked up, so only one error prints.
				GameObject a1 = Take(words, 1);
				GameObject b1 = a1 == null ? null : Known(string.Join(" ", words));
				if (b1 == null) return;
				if (command == "touch") Engine.Touch(a1, b1); else Engine.Enter(a1, b1);
				Engine.Step();
				break;
			case "show":
				// Only active objects that the current scene's builder made are listed, in build
				// order. An object with both a UILabel and a Text prints two lines.
				foreach (GameObject go in Scenes.Objects)
				{
					if (go == null || !go.activeInHierarchy) continue;
					UILabel label = go.GetComponent<UILabel>();
					if (label != null) Print(go.name + ": " + label.text);
					UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
					if (text != null) Print(go.name + ": " + text.text);
				}
				break;
			case "state":
				// All the remaining words form the name, so names with spaces need no quoting.
				GameObject s = Known(string.Join(" ", words));
				if (s != null) State(s);
				break;
			default:
				Print("unknown command: " + command + " (tap, key, wait, touch, enter, show, state)");
				break;
		}
	}

	/// <summary>Takes the longest run of leading words that names an object, leaving at least keep words.</summary>
	static GameObject Take(List<string> words, int keep)
	{
		// Tries the longest prefix first and shortens it one word at a time, never taking the last
		// keep words. With two words and keep 1, only the first word is tried. When nothing
		// matches, words is left unchanged and null is returned.
		for (int n = words.Count - keep; n >= 1; n--)
		{
			GameObject go = Scenes.Get(string.Join(" ", words.Take(n)));
			if (go == null) continue;
			words.RemoveRange(0, n);
			return go;
		}
		Print("unknown object: " + string.Join(" ", words));
		return null;
	}

	static GameObject Known(string name)
	{
		GameObject go = Scenes.Get(name);
		if (go == null) Print("unknown object: " + name);
		return go;
	}

	static void State(GameObject go)
	{
		// The self flag appears only when it differs from the hierarchy flag. That happens when
		// the object is switched on but a parent is off.
		Print(go.name + ": active " + go.activeInHierarchy + (go.activeSelf != go.activeInHierarchy ? " (self " + go.activeSelf + ")" : "") + ", position " + go.transform.position + ", scale " + go.transform.localScale);
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null) Print("  widget alpha " + w.alpha.ToString("0.00") + ", colour " + w.color);
		UILabel l = go.GetComponent<UILabel>();
		if (l != null) Print("  label \"" + l.text + "\"");
		UISprite sp = go.GetComponent<UISprite>();
		if (sp != null) Print("  sprite " + sp.spriteName);
		UITexture tx = go.GetComponent<UITexture>();
		if (tx != null && tx.mainTexture != null) Print("  texture " + tx.mainTexture.name);
		AudioSource au = go.GetComponent<AudioSource>();
		if (au != null) Print("  audio enabled " + au.enabled);
		Rigidbody r = go.GetComponent<Rigidbody>();
		if (r != null) Print("  rigidbody velocity " + r.velocity + ", kinematic " + r.isKinematic);
		Rigidbody2D r2 = go.GetComponent<Rigidbody2D>();
		if (r2 != null) Print("  rigidbody2D velocity " + r2.velocity);
		HingeJoint2D h = go.GetComponent<HingeJoint2D>();
		if (h != null) Print("  hinge motor speed " + h.motor.motorSpeed + (h.useMotor ? "" : ", motor off"));
		Collider c = go.GetComponent<Collider>();
		if (c != null) Print("  collider enabled " + c.enabled);
		Renderer re = go.GetComponent<Renderer>();
		if (re != null) Print("  renderer enabled " + re.enabled + (re.material.mainTexture != null ? ", texture " + re.material.mainTexture.name : "") + (re is SpriteRenderer sr ? ", colour " + sr.color + (sr.sprite != null ? ", sprite " + sr.sprite.name : "") : ""));
	}

	/// <summary>
	/// Every line of output goes through Engine.Output rather than straight to the console.
	/// </summary>
	static void Print(string s) { Engine.Output.WriteLine(s); }
}
