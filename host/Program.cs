// The start: plays Unity's part. It builds each scene in code (Scenes.cs), starts in "Choose Game"
// and reads one line of standard input for each thing a player does, running frames between them.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>Options: --android (touch input), --prefs FILE (PlayerPrefs.txt), --seed N (Random).</summary>
	public static int Main(string[] args)
	{
		// Start builds "Choose Game" and runs its first frame before any command is read, so that
		// scene's Start methods have already run when the first input line arrives.
		Start(args);
		string line;
		// The loop ends at the end of input or once a frame has set Engine.quit, for example
		// through Application.Quit; any lines after that are left unread.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
		return 0;
	}

	public static void Start(string[] args)
	{
		bool android = args.Contains("--android");
		int prefs = Array.IndexOf(args, "--prefs"), seed = Array.IndexOf(args, "--seed");
		// Setting path clears PlayerPrefs' loaded flag, so keys are read from this file on their
		// first use.
		PlayerPrefs.path = prefs >= 0 ? args[prefs + 1] : "PlayerPrefs.txt";
		if (seed >= 0)
			UnityEngine.Random.seed = int.Parse(args[seed + 1]);
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		// Reset runs before the scenes are registered and the first level loads, so the run begins
		// with no objects, coroutines, time or input.
		Engine.Reset();
		Scenes.Register(android);
		Engine.LoadLevel("Choose Game");
		Engine.Frame();
	}

	/// <summary>click NAME, key Escape, mouse X Y, touch [X Y ...], wait SECONDS or show.</summary>
	public static void Do(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// Each word after the verb is parsed as an invariant-culture float, and a word that is not
		// a number becomes NaN; "mouse 10 x" therefore fails the numeric check below.
		float[] numbers = words.Skip(1).Select(w => { float n; return float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out n) ? n : float.NaN; }).ToArray();
		bool numeric = !numbers.Any(float.IsNaN);
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "click" && words.Length > 1)
		{
			// The name is cut from the raw line, not from words, so inner spaces survive: "click
			// UI Root" looks up "UI Root".
			string name = line.Substring(line.IndexOf(verb) + verb.Length).Trim();
			GameObject go = GameObject.Find(name);
			if (go == null)
			{
				Console.WriteLine("no active object: " + name);
				return;
			}
			// SendMessage reaches OnClick on every MonoBehaviour of the object, private methods
			// too, and the frame that follows carries out effects such as a LoadLevel.
			go.SendMessage("OnClick");
			Engine.Frame();
		}
		else if (verb == "key" && words.Length == 2 && words[1] == "Escape")
		{
			// Engine.Frame clears keysDown at its end, so GetKeyDown reports Escape for this one
			// frame only.
			Input.keysDown.Add(KeyCode.Escape);
			Engine.Frame();
		}
		else if (verb == "mouse" && numbers.Length == 2 && numeric)
		{
			Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
			Engine.Frame();
		}
		else if (verb == "touch" && numbers.Length % 2 == 0 && numeric)
		{
			// Pairs of numbers become touches, so "touch 100 200 300 400" gives (100,200) and
			// (300,400). A bare "touch" passes both checks and lifts every finger. Touches stay
			// until the next touch line.
			Input.touches = Enumerable.Range(0, numbers.Length / 2).Select(i => new Vector2(numbers[2 * i], numbers[2 * i + 1])).ToArray();
			Engine.Frame();
		}
		else if (verb == "wait" && numbers.Length == 1 && numeric)
		{
			// Seconds become frames at 60 a second: "wait 0.5" runs 30 frames, and "wait 0.005"
			// rounds to 0 frames. The loop stops early once quit is set.
			for (int frame = 0; frame < Math.Round(numbers[0] / Engine.Step) && !Engine.quit; frame++)
				Engine.Frame();
		}
		else if (verb == "show" && words.Length == 1)
		{
			foreach (GameObject go in Engine.Objects)
				Console.WriteLine(Show(go));
		}
		else
			Console.WriteLine("can't follow: " + line);
	}

	/// <summary>What the screen shows of an active object.</summary>
	static string Show(GameObject go)
	{
		StringBuilder s = new StringBuilder("  " + go.name);
		// Components are listed in the order they were added. Each one takes the first branch it
		// matches, so a TrailRenderer shows as "trail" inside the Renderer branch, and components
		// that match no branch add nothing.
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is UILabel)
				s.Append(" label \"" + ((UILabel)c).text + "\" " + ((UILabel)c).color);
			else if (c is UIButton)
				s.Append(" button \"" + ((UIButton)c).normalSprite + "\"");
			else if (c is UISprite)
				s.Append(" sprite \"" + ((UISprite)c).spriteName + "\"");
			else if (c is Renderer)
			{
				Renderer r = (Renderer)c;
				s.Append((r is TrailRenderer ? " trail" : " renderer") + (r.enabled ? " on" : " off"));
				if (r.material != null)
					s.Append(" material " + r.material.name + " texture " + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name) + " colour " + r.material.color);
			}
			else if (c is GrayscaleEffect)
				s.Append(" grayscale " + (((GrayscaleEffect)c).enabled ? "on" : "off"));
			else if (c is ParticleEmitter)
				s.Append(" particles " + (((ParticleEmitter)c).emit ? "on " + ((ParticleEmitter)c).particleCount : "off"));
			else if (c is AudioSource)
				s.Append(" audio " + (((AudioSource)c).enabled ? "on" : "off"));
			else if (c is Collider)
			{
				// With a main camera this gives screen pixels: a camera at the origin with size 5
				// on 800 by 480 maps world (0,0) to 400,240. Adding 0 turns a rounded -0 into 0,
				// so "-0" is not printed.
				Vector3 p = Camera.main == null ? go.transform.position : Camera.main.WorldToScreenPoint(go.transform.position);
				s.Append(string.Format(CultureInfo.InvariantCulture, " at {0:F0},{1:F0} collider {2}", Math.Round(p.x) + 0, Math.Round(p.y) + 0, ((Collider)c).enabled ? "on" : "off"));
			}
		}
		return s.ToString();
	}
}
