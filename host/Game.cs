// The start: plays the part of the Unity player and of the headset. It builds the scene the game
// starts in, runs the frames, and reads the player's head and gaze as typed commands:
//   gaze NAME SECONDS   the gaze enters the named object, the world runs that long, the gaze leaves
//   look X Y Z          the headset's rotation in degrees (one frame runs)
//   key NAME            the key is held for one frame
//   wait SECONDS        the world runs that long
//   show                prints the screen as text
//   quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stands in for the player and the headset: commands from the console move the head, hold keys,
/// gaze at objects and advance time.
/// </summary>
public static class Game
{
	// The headset's pose, as the player last gave it.
	public static Vector3 Head;

	// A real headset never reports an exactly level pose, and the game takes the first pose it sees
	// as the neutral one (MainPlayerScript's camFix): the stand-in's sensor reads a hair off level.
	public static Vector3 Sensor { get { return Head + new Vector3(0f, 0.01f, 0f); } }

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "First");
		string line;
		// The loop ends on "quit", at the end of input, or once the engine records a quit request,
		// which the escape key raises in MainPlayerScript.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Command(line);
	}

	public static void Start(string scene)
	{
		// Invariant culture makes "0.5" parse, and Show print, with a dot whatever the machine's
		// locale is.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.Reset();
		// Zeroed so a restarted game doesn't inherit the last pose.
		Head = Vector3.zero;
		Engine.LoadScene(scene);
	}

	public static void Command(string line)
	{
		string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		try {
			switch (p[0]) {
				case "gaze":
					// a name may hold spaces (the cruisers' aim boxes); the seconds, when given, are the last word
					float seconds = 2f;
					// The last word counts as seconds only when there are at least three words and
					// it parses: "gaze Aim Box" gazes at "Aim Box" for 2 s. A name that ends in a
					// number needs the seconds written after it.
					bool timed = p.Length > 2 && float.TryParse(p[p.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
					string name = p[1];
					for (int i = 2; i < p.Length - (timed ? 1 : 0); i++) name += " " + p[i];
					Gaze(name, timed ? seconds : 2f); break;
				case "look": Look(Number(p[1]), Number(p[2]), Number(p[3])); break;
				case "key": Key(p[1]); break;
				case "wait": Engine.Run(Number(p[1])); break;
				case "show": Console.Write(Show()); break;
				default: Console.WriteLine("commands: gaze NAME SECONDS, look X Y Z, key NAME, wait SECONDS, show, quit"); break;
			}
		}
		catch (IndexOutOfRangeException) { Console.WriteLine("missing argument: " + line); }
		catch (FormatException) { Console.WriteLine("not a number: " + line); }
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Gaze(string name, float seconds)
	{
		Engine.StartPending();
		GameObject target = GameObject.Find(name);
		Image image = target == null ? null : target.GetComponent<Image>();
		BoxCollider box = target == null ? null : target.GetComponent<BoxCollider>();
		// A gaze can't land on an Image that is not a raycast target or on a disabled BoxCollider,
		// so none is sent, but the time still passes.
		if (target == null || image != null && !image.raycastTarget || box != null && !box.enabled) {
			Engine.Print("nothing to gaze at: " + name);
			Engine.Run(seconds);
			return;
		}
		int loads = Engine.Loads;
		Send(target, "PointerEnter");
		Engine.Run(seconds);
		// If the enter made a scene load, as Replay does, the target belongs to the old scene and
		// gets no exit.
		if (Engine.Loads == loads) Send(target, "PointerExit");
	}

	// the gaze event reaches the scene's scripts as NAME+event and the object's own as event
	static void Send(GameObject target, string pointerEvent)
	{
		// The handlers are listed before any is called, because a handler may change the objects
		// being enumerated.
		foreach (var call in Handlers(target, pointerEvent).ToList()) call.Value.Invoke(call.Key, null);
	}

	static bool Handled(GameObject target, string pointerEvent) { return Handlers(target, pointerEvent).Any(); }

	static IEnumerable<KeyValuePair<MonoBehaviour, MethodInfo>> Handlers(GameObject target, string pointerEvent)
	{
		foreach (GameObject g in Engine.SceneObjects())
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) {
				// Gazing at ResumeButton calls ResumeButtonPointerEnter on other objects' scripts
				// and plain PointerEnter on the button's own scripts.
				string method = g == target ? pointerEvent : target.name + pointerEvent;
				MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
				if (m != null) yield return new KeyValuePair<MonoBehaviour, MethodInfo>(b, m);
			}
	}

	public static void Look(float x, float y, float z)
	{
		Head = new Vector3(x, y, z);
		Camera camera = Headset();
		// Sensor is used instead of Head so that "look 0 0 0" still counts as a pose for
		// MainPlayerScript's camFix.
		if (camera != null) camera.transform.localEulerAngles = Sensor;
		Engine.Step();
	}

	// the camera that the headset moves, in a scene that has one
	static Camera Headset() { return Engine.SceneObjects().Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }

	public static void Key(string name)
	{
		Engine.HoldKey(name);
		Engine.Step();
	}

	// the screen as text: scene, texts, shown sprites, bars, animations, sounds, bearings of enemies and of the player's missiles and bullets
	public static string Show()
	{
		Engine.StartPending();
		var s = new StringBuilder();
		s.AppendLine("[" + Engine.SceneName + "]  time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
		if (RenderSettings.skybox != null) s.AppendLine("  sky: " + RenderSettings.skybox.name);
		foreach (GameObject g in Engine.SceneObjects().Where(g => g.activeInHierarchy)) {
			var parts = new List<string>();
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			if (text != null && text.text != "") parts.Add("\"" + text.text.Replace("\n", " / ") + "\"");
			Sprite shown = image == null ? null : image.overrideSprite ?? image.sprite;
			if (shown != null) parts.Add("sprite " + shown.name);
			if (g.name.EndsWith("Bar")) {
				RectTransform rect = g.GetComponent<RectTransform>();
				// UI bars report their RectTransform width; other bars report their local x scale.
				parts.Add("bar " + (rect != null ? rect.sizeDelta.x : g.transform.localScale.x).ToString("0.##", CultureInfo.InvariantCulture));
			}
			if (parts.Count > 0) s.AppendLine("  " + g.name + ": " + string.Join(", ", parts));
		}
		var buttons = Engine.SceneObjects().Where(g => g.activeInHierarchy && Handled(g, "PointerEnter")).Select(g =>
			g.name + (g.GetComponent<Button>() != null && !g.GetComponent<Button>().interactable ? " (locked)" : "")).Distinct().ToList();
		if (buttons.Count > 0) s.AppendLine("  buttons: " + string.Join(", ", buttons));
		foreach (Animation a in Engine.SceneObjects().Select(g => g.GetComponent<Animation>()).Where(a => a != null))
			foreach (AnimationState st in a.states.Where(st => st.enabled))
				s.AppendLine("  animation " + a.name + "." + st.name + (st.speed >= 0 ? " forward" : " backward"));
		foreach (string sound in Engine.soundsStarted) s.AppendLine("  sound " + sound);
		// Each sound is reported by one show only.
		Engine.soundsStarted.Clear();
		Camera camera = Headset();
		if (camera != null)
			foreach (GameObject e in new[] { "PauseTargerEnemyShip", "MotherShipGenerators", "MotherShipMesh", "PauseTargetMissile", "PauseTargetFighterBullet" }.SelectMany(GameObject.FindGameObjectsWithTag)) {
				// The offset is turned into camera space. A target at (1, 0, 1) there reads right
				// 45, up 0, distance 1.
				Vector3 d = Quaternion.Inverse(camera.transform.rotation) * (e.transform.position - camera.transform.position);
				double right = Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, up = Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
				s.AppendLine(string.Format(CultureInfo.InvariantCulture, "  target {0}: right {1:0.#}, up {2:0.#}, distance {3:0}", e.name, right, up, d.magnitude));
			}
		return s.ToString();
	}
}
