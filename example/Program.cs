// The start: loads a scene (default "Splash") and plays it from typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Each simulated frame lasts 0.1 s, so "wait 1" runs Math.Round(1 / 0.1) = 10 frames, and
	/// "wait 0.04" rounds to 0 frames and does nothing.
	/// </summary>
	const float FrameTime = 0.1f;

	public static void Main(string[] args)
	{
		// Arguments are joined with spaces, so a scene name such as "Level 3" can be given as two
		// words on the command line.
		Start(args.Length > 0 ? string.Join(" ", args) : "Splash");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
			Report();
		}
	}

	public static void Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		Application.platform = RuntimePlatform.Android;
		Application.LoadLevel(scene);
		// A pass with 0 seconds gives deltaTime 0, so frames run without moving any timer forward.
		Engine.Frame(0);
	}

	// Runs one command; when it ends in a newly loaded scene, one pass of no time draws that scene's screen.
	public static void Run(string line)
	{
		int loads = Engine.levelsLoaded;
		Command(line);
		if (Engine.levelsLoaded != loads) Engine.Frame(0);
	}

	// One command: wait, click, slide, touch, part, axis, key or show.
	static void Command(string line)
	{
		// The limit of 2 keeps everything after the command word as one string, so click text can
		// contain spaces; pair then splits that rest for the commands that take two values.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] pair = rest.Split(' ');
		switch (words[0])
		{
			case "wait":
				// The wait stops early once a script sets Engine.quit, and it returns without the
				// extra frame that the other input commands get.
				for (int i = (int)Math.Round(Number(rest) / FrameTime); i > 0 && !Engine.quit; i--) Engine.Frame(FrameTime);
				return;
			case "click":
				// Quotes are stripped only when both ends have one and the text is at least 2
				// characters long: "\"Play Game\"" clicks Play Game, and a lone quote character is
				// clicked as it is.
				Engine.Click(rest.Length > 1 && rest.StartsWith("\"") && rest.EndsWith("\"") ? rest.Substring(1, rest.Length - 2) : rest);
				break;
			case "slide":
				Engine.Slide(Number(rest));
				break;
			case "touch":
			case "part":
				// If either name is unknown, Named has already printed the error, and no frame
				// runs.
				GameObject a = Named(pair[0]), b = Named(pair.Length > 1 ? pair[1] : "");
				if (a == null || b == null) return;
				if (words[0] == "touch") Engine.Touch(a, b);
				else Engine.Part(a, b);
				break;
			case "axis":
				// The axis value stays in Input.axes across frames until it is set again or a
				// Reset happens, so this command runs no frame of its own.
				Engine.SetAxis(pair[0], Number(pair.Length > 1 ? pair[1] : ""));
				return;
			case "key":
				// The key counts for the next frame only, because Engine.Frame clears Input.keys
				// at the end of each pass.
				if (!Enum.TryParse(rest, out KeyCode key)) { Engine.Print("Error: unknown key " + rest); return; }
				Engine.PressKey(key);
				break;
			case "show":
				Show(Named(rest));
				return;
			default:
				Engine.Print("Error: unknown command " + line);
				return;
		}
		// Clicks and slider values are answered only in this frame's OnGUI pass, and Engine.Frame
		// clears them afterwards.
		Engine.Frame(FrameTime);
	}

	static float Number(string text)
	{
		// Text that does not parse gives 0, because TryParse sets the out value to 0 when it
		// fails.
		float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		return value;
	}

	static GameObject Named(string name)
	{
		// This matches by name among all objects, inactive ones too, and returns the first one in
		// creation order.
		GameObject o = Engine.objects.FirstOrDefault(x => x.name == name);
		if (o == null) Engine.Print("Error: no object named " + name);
		return o;
	}

	static void Show(GameObject o)
	{
		if (o == null) return;
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		Animator animator = o.GetComponent<Animator>();
		Collider2D collider = o.GetComponent<Collider2D>();
		ParticleSystem particles = o.GetComponent<ParticleSystem>();
		Console.WriteLine(o.name + ": active " + o.activeInHierarchy + ", at " + o.transform.position
			+ (sprite == null ? "" : ", sprite " + (sprite.enabled ? "" : "hidden ") + sprite.sprite)
			+ (animator == null ? "" : ", animator " + (animator.enabled ? "on" : "off"))
			+ (collider == null ? "" : ", collider " + (collider.enabled ? "on" : "off") + (collider.isTrigger ? " trigger" : ""))
			+ (particles == null ? "" : ", particles " + (particles.isPlaying ? "playing" : "paused")));
	}

	static void Report()
	{
		// The time is formatted with the invariant culture, so it always uses a point: 2.5 s
		// prints as "2.5 s".
		Console.WriteLine("[" + Application.loadedLevelName + " " + Time.timeSinceLevelLoad.ToString("0.0", CultureInfo.InvariantCulture) + " s]");
		foreach (GUIControl control in Engine.screen) Console.WriteLine("  " + control);
		foreach (AudioSource source in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<AudioSource>()).Where(s => s != null && s.isPlaying))
			Console.WriteLine("  playing " + source.name + ": " + source.clip);
	}
}
