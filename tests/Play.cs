// Starts the game as the example does (its scenes, a new engine) and drives it with the
// example's typed commands; the output is kept for the assertions.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play
{
	readonly StringWriter output = new StringWriter();

	/// <summary>A launch; with a prefs file, saved data lasts across launches; scene is --scene's.</summary>
	public Play(string prefsFile = null, int scene = 0)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		UnityEngine.Advertisements.Advertisement.Reset();
		Engine.Output = output;
		if (prefsFile != null) PlayerPrefs.Open(prefsFile);
		Scenes.Register();
		Engine.LoadScene(scene);
	}

	/// <summary>A launch that has reached the main menu, with the daily reward closed.</summary>
	public static Play Menu(string prefsFile = null)
	{
		Play p = new Play(prefsFile);
		p.Do("wait 1.5");
		if (p.Obj("MainObj").GetComponent<MainScript>().dailyRewardOpenFlag) p.Do("tap MainMenuButtonsPanel closeDailyFull", "wait 1");
		return p;
	}

	public Play Do(params string[] commands)
	{
		foreach (string c in commands) Commands.Run(c);
		return this;
	}

	public GameObject Obj(string name) { return Scenes.Get(name); }
	public T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
	public string Label(string name) { return Get<UILabel>(name).text; }
	public MainScript Main { get { return Get<MainScript>("MainObj"); } }

	/// <summary>Everything printed so far; Take() also forgets it.</summary>
	public string Output { get { return output.ToString(); } }
	public string Take() { string s = output.ToString(); output.GetStringBuilder().Clear(); return s; }

	public static string NewPrefsFile() { return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N")); }
}
