// Drives the start (Host) as a user would type to it, and reads the scene it builds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static StringWriter output;

	// Starts the program, as a new run, on a PlayerPrefs file with these lines.
	public static void Start(params string[] prefs)
	{
		((HashSet<string>)typeof(SteamUserStats).GetField("unlocked", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "tests-PlayerPrefs.txt");
		File.WriteAllLines(PlayerPrefs.path, prefs);
		Console.SetOut(output = new StringWriter());
		Time.timeScale = 1;
		Host.Start();
	}

	// A fight from a new game, or from the last save when prefs are given, one frame in.
	public static void Fight(params string[] prefs)
	{
		Start(prefs);
		Run(prefs.Length == 0 ? "click BNew ClickButton" : "click BLastSave ClickButton", "frames 1");
	}

	// Runs the commands and returns what the program printed; false in Ended once it ends.
	public static string Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		Ended = !lines.All(Host.Do);
		return output.ToString();
	}

	public static bool Ended;

	// Places the arm, the arrow counter and the passive-skill row, and points right of the arm.
	public static void Aim()
	{
		Run("place Arm 100 100", "place ArrowA 100 400", "place PS 100 0", "mouse 400 200");
	}

	public static GameObject Obj(string path) => GameObject.Find(path);
	public static bool Active(string path) => Obj(path).activeInHierarchy;
	public static string Text(string path) => Obj(path).GetComponent<Text>().text;
	public static Image Image(string path) => Obj(path).GetComponent<Image>();
	public static bool Interactable(string path) => Obj(path).GetComponent<Button>().interactable;
}
