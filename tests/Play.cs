using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host on empty PlayerPrefs, which the tests never write to a file, and plays
/// it with typed commands.
/// </summary>
public abstract class Play
{
	readonly StringWriter output = new StringWriter();
	protected readonly Host host;

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		// Seeded, so that no test meets the rare map that objects.Start can never finish.
		UnityEngine.Random.InitState(1);
		Screen.fullScreen = false;
		host = new Host(output);
	}

	/// <summary>Runs the commands and fails on a script error; returns all that was printed.</summary>
	protected string Run(params string[] lines)
	{
		foreach (var line in lines)
			host.Run(line);
		Assert.DoesNotContain("error in", output.ToString());
		return output.ToString();
	}

	protected objects Game => host.game;

	/// <summary>A new game with its tutorial clicked through.</summary>
	protected void Playing() => Run("press new", "click", "click", "click", "wait 0.1");

	protected void Set(int x, int z, int code) => Game.arr[x * 10 + z] = code;

	protected int Cell(int x, int z) => (int)Game.arr[x * 10 + z];

	protected bool Shown(string name) => host.Find(name).active;

	protected string Shows(int x, int z) => host.tiles[(x, z)].GetComponent<Renderer>().material.mainTexture.name;
}
