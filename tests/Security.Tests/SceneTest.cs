using System;
using System.Collections.Generic;
using System.IO;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new world, builds the scene as the start does and drives the same player loop.
public abstract class SceneTest : IDisposable
{
	static readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected readonly string stateFile = Path.GetTempFileName();

	protected SceneTest(params string[] args)
	{
		File.Delete(stateFile);
		Console.SetOut(output);
		Start("player-1", args);
	}

	// A start of the program on this device, on the test's PlayFab state.
	protected void Start(string device, params string[] args)
	{
		StandInLoop.Reset();
		ExitGames.Client.Photon.Chat.ChatService.Reset();
		Environment.SetEnvironmentVariable("UNITY_DEVICE_ID", device);
		PlayFab.Internal.PlayFabStandIn.Open(stateFile);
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

	// The stored game day becomes a past one, so the next start is on a new game day.
	protected void EndTheDay()
	{
		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = new Dictionary<string, string> { { "GameDay_Last", "2000-01-01" } } }, r => { }, e => { });
		Run("wait 1");
	}

	protected static T Find<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }

	public void Dispose() { Console.SetOut(console); File.Delete(stateFile); }
}
