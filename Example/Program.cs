/*
 * Runs the game headless from text lines. Start registers the scenes, asks for the menu and runs
 * two zero-length frames: the first builds the scene at its end, and the second gives the new
 * behaviours their Start and Update. Each console line then goes to Step, and report prints the
 * scene entries that are new or changed since the last report.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program {
	public const float frame = 0.02f;
	static Dictionary<string, string> seen = new Dictionary<string, string>();

	public static void Main() {
		Start();
		report();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Step(line);
			report();
		}
	}

	public static void Start() {
		// Makes float.Parse read "0.5", and numbers print with a dot, whatever the machine's
		// locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		SceneManager.LoadScene("Start");
		Engine.Frame(0);
		Engine.Frame(0);
	}

	public static void Step(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0].ToLower() == "wait") {
			// Waits in whole frames, rounded: "wait 0.54" is 27 frames and "wait 1" is 50.
			for (int i = (int)Math.Round(float.Parse(words[1]) / frame); i > 0; i--) {
				Engine.Frame(frame);
			}
			return;
		}
		foreach (string word in words) {
			// A word like "LeftX=-1" sets a stick value that holds until it is set again. Any
			// other word is a key released for this one frame, lowercased to match Input.GetKeyUp.
			string[] axis = word.Split('=');
			if (axis.Length == 2) {
				Input.axes[axis[0]] = float.Parse(axis[1]);
			} else {
				Input.released.Add(word.ToLower());
			}
		}
		Engine.Frame(frame);
	}

	static void report() {
		Dictionary<string, string> now = new Dictionary<string, string> { ["scene"] = Engine.scene, ["time scale"] = Time.timeScale.ToString() };
		foreach (GameObject root in Engine.roots) {
			describe(root, root.name, now);
		}
		// An entry that disappears prints nothing.
		foreach (KeyValuePair<string, string> item in now.Where(item => !seen.TryGetValue(item.Key, out string before) || before != item.Value)) {
			Console.WriteLine(item.Key + ": " + item.Value);
		}
		seen = now;
	}

	static void describe(GameObject part, string path, Dictionary<string, string> now) {
		// Siblings or roots with the same name get primes, "Star" then "Star'", and their children
		// follow the primed path.
		while (now.ContainsKey(path)) {
			path += "'";
		}
		// Position and scale are listed only for objects that draw something.
		bool drawn = part.GetComponent<Image>() != null || part.GetComponent<SpriteRenderer>() != null;
		List<string> looks = part.components.Select(component => component switch {
			Transform t when drawn => $"at ({t.localPosition.x:0.#}, {t.localPosition.y:0.#}) scale {t.localScale.x:0.##}",
			Image image => "colour " + image.color,
			SpriteRenderer renderer => $"sprite {renderer.sprite?.name} alpha {renderer.color.a:0.##}",
			Camera camera => $"camera size {camera.orthographicSize:0.##}",
			AudioSource source when source.isPlaying => "playing " + source.clip.name,
			_ => null
		}).Where(look => look != null).ToList();
		// An object hidden through a parent also reads "hidden", and its children are still
		// listed.
		now[path] = !part.activeInHierarchy ? "hidden" : looks.Count == 0 ? "shown" : string.Join(", ", looks);
		foreach (Transform child in part.transform.children) {
			describe(child.gameObject, path + "/" + child.gameObject.name, now);
		}
	}
}
