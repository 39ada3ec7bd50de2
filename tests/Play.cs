/*
 * Base for scene tests: each test starts a scene, sends the host command lines, then reads engine
 * objects and on-screen controls.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes with the example's own commands; a script exception fails the test.
public abstract class Play : IDisposable
{
	protected static void Start(string scene)
	{
		// These flags are static, so values left by an earlier test would carry over unless
		// cleared before loading.
		EnemyBehaviorScript.playerIsDead = false;
		EnemyBehaviorScript.gameOverNotif = false;
		Host.Start(scene);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
	}

	/// <summary>
	/// First throws when no object has that name, failing the test.
	/// </summary>
	protected static GameObject Obj(string name) { return Engine.objects.First(o => o.name == name); }
	protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }
	protected static bool Shows(string text) { return Engine.screen.Any(c => c.text == text); }
	protected static bool ShowsButton(string text) { return Engine.screen.Any(c => c.kind == "Button" && c.text == text); }
	/// <summary>
	/// With duplicate button texts, the last in the screen list wins.
	/// </summary>
	protected static string SkinOf(string button) { return Engine.screen.Last(c => c.kind == "Button" && c.text == button).skin; }
	protected static string Scene { get { return Application.loadedLevelName; } }

	public void Dispose()
	{
		Assert.DoesNotContain(Engine.log, line => line.StartsWith("Exception"));
	}
}
