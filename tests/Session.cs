using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each test starts the game afresh through the host, with nothing saved, and reads what it printed.
/// </summary>
public abstract class Session
{
	protected readonly StringWriter output = new StringWriter ();

	protected Session()
	{
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		ConsoliAds.Instance.rewardedVideoLoaded = true;
		RenderSettings.fog = false;
		Time.timeScale = 1;
		Game.Start ();
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines) {
			Game.Do (line);
		}
	}

	protected static T Get<T>(string name)
	{
		return Game.Named (name).GetComponent<T> ();
	}

	protected static bool Shown(string name)
	{
		return Game.Named (name).activeInHierarchy;
	}

	protected static float Timer {
		get { return Get<timerscript> ("RCCCanvas").time; }
	}

	protected static float Fill(string bar)
	{
		return Get<UnityEngine.UI.Image> (bar).fillAmount;
	}

	protected int Printed(string line)
	{
		return output.ToString ().Split ('\n').Count (l => l.TrimEnd () == line);
	}

	/// <summary>
	/// From the splash screen to the level's objective popup in car 1, with the levels before it
	/// completed.
	/// </summary>
	protected static void Mission(int level)
	{
		Do ("wait 3");
		PlayerPrefs.SetInt ("opl", level - 1);
		Do ("click Play", "click Play", "click Level" + level, "wait 0.02");
	}

	protected static void Drive(int level)
	{
		Mission (level);
		Do ("click OK");
	}
}
