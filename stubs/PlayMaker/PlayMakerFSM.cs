// Stands in for PlayMaker's PlayMakerFSM. The state machines are scene content and are not rebuilt:
// an event sent to one is printed as "[fsm] OBJECT: EVENT".
using System;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	public void SendEvent(string eventName)
	{
		Console.WriteLine("[fsm] " + gameObject.name + ": " + eventName);
	}
}

// PlayMaker's namespace, which the game's files import.
namespace HutongGames.PlayMaker
{
	internal static class Fsm
	{
	}
}
