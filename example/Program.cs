// The start: builds a scene the way a Unity scene file would (the main game scene, or `admin`), then runs the
// Unity stand-in's player loop on the console's input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene.Build(args);
		StandInLoop.Run(Console.In);
	}
}
