using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new world, builds the scene as the start does and drives the same player loop.
public abstract class SceneTest : IDisposable
{
	static readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest(params string[] args)
	{
		StandInLoop.Reset();
		Console.SetOut(output);
		Scene.Build(args);
		StandInLoop.Settle();
		StandInLoop.Frame();
	}

	// Console commands, as typed into the start; returns what was printed meanwhile.
	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var c in commands) StandInLoop.Execute(c);
		return output.ToString().Substring(from);
	}

	protected static T Find<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }

	public void Dispose() { Console.SetOut(console); }
}
