using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example afresh for a test and feeds it commands as a user would.</summary>
static class DemoRun
{
	/// <summary>A new run: empty engine, PlayerPrefs in a fresh file, the start scene built.</summary>
	public static void Start(string prefsFile = null)
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefsFile ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs"));
		Player.Reset();
		Scenes.BuildStart();
	}

	/// <summary>A new run that has gone through the loading screen into the race.</summary>
	public static void StartRace()
	{
		Start();
		Run("frames 2", "press Return", "frames 5");
	}

	public static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		foreach (string command in commands)
			Program.Execute(command, output);
		Assert.Empty(Player.errors);
		return output.ToString();
	}

	public static T Find<T>(string path) where T : Component
	{
		return Program.Find(path).GetComponent<T>();
	}

	public static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}
}
