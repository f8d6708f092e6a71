using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads a layout through the example's host, which first clears the scene and
// PlayerPrefs; what Debug.Log prints is kept in Log.
public abstract class Scene : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected Scene ()
	{
		Console.SetOut(log);
	}

	public void Dispose ()
	{
		Console.SetOut(console);
	}

	protected string Log { get { return log.ToString(); } }
	protected static string Level { get { return Application.loadedLevelName; } }
	protected static GameObject Find (string name) { return GameObject.Find(name); }
	protected static T Get<T> (string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static float Health { get { return PlayerPrefs.GetFloat(GameEnums.playerHealth); } }

	// A level with its intro tapped away.
	protected static void Play (int level)
	{
		Status.currentlevel = level;
		Program.Start("level" + level);
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 100);
		Program.Tap("StartBtn");
	}
}
