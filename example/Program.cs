// The host: plays Unity's part for the game's behaviours. It builds the scenes (Escenas.cs), reads
// one command a line from standard input, feeds the phone's touches, tilt and back key to the
// frames it runs, and prints what is on screen. See README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

public static class Program
{
	public static void Main(string[] args)
	{
		// Unity's player formats numbers the same on every phone.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Saved progress goes to the file named by the first argument, or else partida.prefs, so
		// separate runs can keep separate saves.
		PlayerPrefs.path = args.Length > 0 ? args[0] : "partida.prefs";
		// Layer 11 is named here so that LayerMask.NameToLayer("GUI3D"), which the calibration
		// window uses, finds it.
		LayerMask.SetLayerName(11, "GUI3D");
		Escenas.Registrar();
		EngineHost.LoadFirstScene("_Menu");
		// One frame right after building lets every behaviour run Start and a first Update before
		// any command is read.
		Frames(1);
		string line;
		while (!EngineHost.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			if (w[0] == "tap" && w.Length == 2)
				Tap(w[1]);
			else if (w[0] == "tilt" && w.Length >= 3)
			{
				Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), -1);
				Input.deviceOrientation = w.Length > 3 && w[3] == "faceup" ? DeviceOrientation.FaceUp : DeviceOrientation.Portrait;
			}
			else if (w[0] == "back")
			{
				// Escape is held for a single frame and then released, like one press of the
				// phone's back key.
				Input.keysDown.Add(KeyCode.Escape);
				Frames(1);
				Input.keysDown.Clear();
			}
			else if (w[0] == "wait" && w.Length == 2)
				Frames((int)Math.Round(Number(w[1]) / Time.deltaTime));
			else if (w[0] == "ads" && w.Length == 2)
				Advertisement.ready = w[1] == "on";
			else if (w[0] == "show")
				Show();
			else
				Console.WriteLine("unknown command: " + line);
		}
	}

	private static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	private static void Frames(int count)
	{
		for (int i = 0; i < count && !EngineHost.quitRequested; i++)
			EngineHost.Frame();
	}

	/// <summary>A finger down on the object's screen point for one frame, lifted the next.</summary>
	private static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("no object named " + name);
			return;
		}
		Vector3 p = target.transform.position;
		// The touch takes the object's world x and y as its screen point, which the host's
		// Camera.ScreenPointToRay turns back into a ray origin.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(p.x, p.y) } };
		Frames(1);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(p.x, p.y) } };
		Frames(1);
		Input.touches = new Touch[0];
	}

	private static void Show()
	{
		Console.WriteLine("scene {0} | submenu {1} | level_select {2} | state {3}", Application.loadedLevelName,
			MenuScript.submenu, MenuScript.level_select, Opciones_Juego.estado_juego);
		foreach (Camera cam in EngineHost.Objects.Select(go => go.GetComponent<Camera>()).Where(c => c != null && c.enabled))
		{
			// Elements 2, 6, 10 and 14 are the row that ObliqueNear rewrites, so the reflection
			// camera's clip plane shows up in this line.
			Matrix4x4 p = cam.projectionMatrix;
			Console.WriteLine("  camera {0} at {1} fov {2:F2} clip row ({3:F3}, {4:F3}, {5:F3}, {6:F3})", cam.name,
				cam.transform.position, cam.fieldOfView, p[2], p[6], p[10], p[14]);
		}
		foreach (GameObject go in EngineHost.Objects)
		{
			Renderer r = go.GetComponent<Renderer>();
			if (r == null || !r.enabled)
				continue;
			Vector3 euler = go.transform.eulerAngles;
			TextMesh text = go.GetComponent<TextMesh>();
			// The rotation is printed only when some Euler angle is off zero. Text objects print
			// their text colour, and the others print their material's colour.
			Console.WriteLine("  {0} at {1}{2}{3} {4}{5}", go.name, go.transform.localPosition,
				euler.sqrMagnitude > 1e-4f ? " rot " + euler : "",
				text == null ? "" : " \"" + text.text + "\"",
				text == null ? r.material.color : text.color,
				r.material.mainTexture == null ? "" : " texture " + r.material.mainTexture.name);
		}
		var effects = EngineHost.Objects.Where(go => go.GetComponent<ParticleSystem>() is ParticleSystem ps && ps.isPlaying).Select(go => go.name)
			.Concat(EngineHost.Objects.Where(go => go.GetComponent<Animator>() is Animator a && a.GetBool("newRecord")).Select(go => go.name + " newRecord"));
		Console.WriteLine("  effects: " + string.Join(", ", effects));
		// Only sources that report playing are listed: looping ones until they are stopped, and
		// the others until their clip's length has passed.
		var sounds = EngineHost.Objects.Select(go => go.GetComponent<AudioSource>()).Where(a => a != null && a.isPlaying)
			.Select(a => a.name + "(" + a.clip.name + ")");
		Console.WriteLine("  sounds: " + string.Join(", ", sounds));
	}
}
