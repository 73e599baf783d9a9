// The host's scenes: builds in code the objects that the Unity scenes _Menu and _Escena1 to
// _Escena18 hold, hands each behaviour the objects its inspector fields name, and gives blank
// placeholder textures to the thumbnails. Positions are in README.md.
using System;
using UnityEngine;

public static class Escenas
{
	/// <summary>
	/// Builders are only stored here; each one runs when EngineHost loads its scene, and Program
	/// loads _Menu first.
	/// </summary>
	public static void Registrar()
	{
		EngineHost.RegisterScene("_Menu", Menu);
		for (int n = 1; n <= 18; n++)
		{
			// Each pass needs its own copy because the lambda captures a variable. The for loop
			// shares n across all passes, so capturing n would make every level builder see 19
			// once the loop has ended.
			int nivel = n;
			EngineHost.RegisterScene("_Escena" + n, () => Nivel(nivel));
		}
	}

	/// <summary>
	/// The position is set after the parent, so x, y and z are local to the parent. With a null
	/// parent they are world coordinates.
	/// </summary>
	private static GameObject Objeto(string name, Transform parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The MeshRenderer is what makes an object appear in Program.Show, which skips objects that
	/// have no enabled Renderer.
	/// </summary>
	private static GameObject Visible(string name, Transform parent, float x, float y, float z)
	{
		GameObject go = Objeto(name, parent, x, y, z);
		go.AddComponent<MeshRenderer>();
		return go;
	}

	/// <summary>A tappable quad of the GUI, ten units in front of its camera.</summary>
	private static GameObject Boton(string name, Transform gui, float x, float y, Type behaviour)
	{
		GameObject go = Visible(name, gui, x, y, 10);
		// The box is thin in depth and narrower than the 0.9 spacing of the level grid, so
		// neighbouring level buttons don't overlap.
		go.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.2f);
		// The behaviour is passed as a Type so that callers can hand in a class found by
		// reflection, as the level buttons do.
		go.AddComponent(behaviour);
		return go;
	}

	private static GameObject Texto(string name, Transform parent, float x, float y, string text)
	{
		// Depth depends on the parent. Under the GUI root, whose own parent is null, text goes to
		// z 10 like a button. Under a button it gets z 0 and sits on that button: TextoMasJuegos
		// under BotonMasJuegos takes z 0, and Tiempo under the root takes z 10.
		GameObject go = Visible(name, parent, x, y, parent.parent == null ? 10 : 0);
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	/// <summary>
	/// The clip is mono at 44100 samples a second, so its length comes back as the seconds asked
	/// for: 0.2 gives 8820 samples, and 8820 / 44100 is 0.2.
	/// </summary>
	private static AudioClip Clip(string name, float seconds) { return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false); }

	private static AudioSource Sonido(GameObject go, string clip, float seconds)
	{
		AudioSource a = go.AddComponent<AudioSource>();
		a.clip = Clip(clip, seconds);
		return a;
	}

	private static BoxCollider Caja(GameObject go, float x, float y, float z, bool trigger)
	{
		BoxCollider c = go.AddComponent<BoxCollider>();
		c.size = new Vector3(x, y, z);
		c.isTrigger = trigger;
		return c;
	}

	private static void Menu()
	{
		// The GUI camera sits at y 1000, so the menu quads placed relative to it are far from the
		// level geometry. Depth 10 renders it after the cameras of lower depth.
		GameObject gui = Objeto("CameraGUI3D", null, 0, 1000, -10);
		gui.AddComponent<Camera>().depth = 10;
		gui.AddComponent<BroadcastGUI3D>().click = Clip("click", 0.2f);
		gui.AddComponent<DetectarTouchGUI>();
		gui.AddComponent<AudioSource>();
		Transform g = gui.transform;
		// One object holds both ad behaviours. The rewarded one goes to the unlock button, and the
		// timed one goes to the three end-of-level buttons.
		GameObject anuncios = Objeto("Anuncios", g, 0, 0, 0);
		UsarAnuncios reward = anuncios.AddComponent<UsarAnuncios>();
		TimerAnuncios timer = anuncios.AddComponent<TimerAnuncios>();

		// Main menu, submenu 0.
		Visible("Logo", g, 0, 2.5f, 11).AddComponent<LogoPrincipal>();
		Boton("BotonPlay", g, 0, 0.8f, typeof(BotonPlay));
		Boton("BotonConfig", g, 0, -0.2f, typeof(BotonConfig));
		Boton("BotonExit", g, 3.5f, -3.2f, typeof(BotonExit));
		Texto("TextoMasJuegos", Boton("BotonMasJuegos", g, -3.5f, -3.2f, typeof(BotonMasJuegos)).transform, 0, 0, "More games");
		Boton("BotonPoliticaDePrivacidad", g, 3.5f, 3.2f, typeof(BotonPoliticaDePrivacidad));
		Boton("BotonEveryplayWatchReplays", g, -3.5f, 3.2f, typeof(BotonEveryplayWatchReplays));

		// Exit prompt.
		Visible("FondoSalir", g, 0, -2.6f, 11).AddComponent<FondoBotonesEmergentesExit>();
		Boton("BotonExitEmergente", g, -1, -2.6f, typeof(BotonExitEmergente));
		Boton("BotonNoSalirEmergente", g, 1, -2.6f, typeof(BotonNoSalirEmergente));

		// Level picker, submenu 1.
		Visible("FondoMetal", g, 0, 0, 12).AddComponent<Fondo_Metal>();
		for (int n = 1; n <= 18; n++)
		{
			// Each level button has its own class, looked up by name in the game's assembly.
			// GetType gives null for a name with no class, and AddComponent then cannot create it.
			Type boton = typeof(MenuScript).Assembly.GetType("BotonNivel" + n);
			// The buttons form three rows of six, 0.9 apart, from the remainder and the integer
			// division of n - 1. Level 8 gives 7 % 6 = 1 and 7 / 6 = 1, so x = -4.5 + 0.9 = -3.6
			// and y = 3 - 0.9 = 2.1.
			Texto(n.ToString(), Boton("BotonNivel" + n, g, -4.5f + (n - 1) % 6 * 0.9f, 3 - (n - 1) / 6 * 0.9f, boton).transform, 0, 0, n.ToString());
		}
		BotonNivelesMiniaturas miniaturas = Boton("BotonNivelesMiniaturas", g, 2.5f, -0.5f, typeof(BotonNivelesMiniaturas)).GetComponent<BotonNivelesMiniaturas>();
		// The eighteen thumbnail fields are filled by name, so every miniaturaN must be a public
		// field. Each texture is a blank 1 by 1 whose name Show prints.
		for (int n = 1; n <= 18; n++)
			typeof(BotonNivelesMiniaturas).GetField("miniatura" + n).SetValue(miniaturas, new Texture2D(1, 1) { name = "miniatura" + n });
		// Boton puts the padlock at z 10. Moving it to 9.8 sets it just in front of the thumbnail
		// button at the same x and y, nearer the GUI camera.
		Boton("BotonCandado", g, 2.5f, -0.5f, typeof(BotonCandado)).transform.localPosition = new Vector3(2.5f, -0.5f, 9.8f);
		Boton("BotonPlayGrande", g, 2.5f, -2.3f, typeof(BotonPlayGrande));
		GameObject unlock = Boton("BotonUnlockWithVideo", g, 0.5f, -2.3f, typeof(BotonUnlockWithVideo));
		Sonido(unlock, "desbloqueo", 1);
		// The same UsarAnuncios component fills both fields of the unlock button.
		unlock.GetComponent<BotonUnlockWithVideo>().dispararAnuncioReward = reward;
		unlock.GetComponent<BotonUnlockWithVideo>().anuncioVisto = reward;
		Boton("BotonMenu", g, -4.5f, -3.2f, typeof(BotonMenu));
		Texto("NivelSobreMiniatura", g, 1.8f, 0.7f, "").AddComponent<DatosSobreMiniatura>();
		Texto("TiempoRecordSobreMiniatura", g, 3, 0.7f, "").AddComponent<DatosSobreMiniatura>();

		// In a level, submenu 4: time, countdown with the calibration panel, end-of-level pop-ups.
		Visible("FondoTiempo", g, -1.07f, -3.27f, 11).AddComponent<FondoTiempo>();
		Texto("Tiempo", g, -1.07f, -3.27f, "").AddComponent<TextoTiempo>();
		GameObject record = Texto("TiempoRecord", g, -2.4f, 2.2f, "");
		// The Animator is where Show looks for the newRecord flag, which it reports as
		// "TiempoRecord newRecord" in its effects line.
		record.AddComponent<Animator>();
		record.AddComponent<FondoBotonesEmergentesTiempo>();
		// The window has no renderer of its own. VentanaCalibracionScript switches only its direct
		// children and reads each child's Renderer, so the panel and the countdown are both made
		// with Visible or Texto.
		GameObject ventana = Objeto("VentanaCalibracion", g, 0, 0, 10);
		ventana.AddComponent<VentanaCalibracionScript>();
		Visible("PanelCalibracion", ventana.transform, 0, 1, 1);
		Texto("TiempoCuentaAtras", ventana.transform, 0, 0, "");
		Visible("FondoBotonesEmergentes", g, 0, -1.5f, 11).AddComponent<FondoBotonesEmergentes>();
		// The three end-of-level buttons share one TimerAnuncios. Its last-ad time is static, so
		// the interval counts across all three buttons and across scene loads.
		Boton("BotonRetry", g, 0.25f, -1.5f, typeof(BotonRetry)).GetComponent<BotonRetry>().dispararAnuncioNormal = timer;
		Boton("BotonSiguiente", g, 2.05f, -1.5f, typeof(BotonSiguiente)).GetComponent<BotonSiguiente>().dispararAnuncioNormal = timer;
		Boton("BotonEmergenteMenu", g, -1.55f, -1.5f, typeof(BotonEmergenteMenu)).GetComponent<BotonEmergenteMenu>().dispararAnuncioNormal = timer;
		Boton("BotonShareVideo", g, 3.5f, -1.5f, typeof(BotonShareVideo));
		// Particle objects have no renderer, so Show lists them only in its effects line, and only
		// while they are playing.
		foreach (string particulas in new[] { "EstrellasParticulas", "EstrellasParticulas2", "EstrellasParticulasDesbloqueo" })
			Objeto(particulas, g, 0, 0, 10).AddComponent<ParticleSystem>();

		GameObject principal = Objeto("Main Camera", null, 0, 5, 20);
		principal.tag = "MainCamera";
		principal.AddComponent<Camera>();
		principal.AddComponent<AnimacionCamaraZoom>();
		Objeto("MenuScript", null, 0, 0, 0).AddComponent<MenuScript>();
		GameObject musica = Objeto("MusicaDeNiveles", null, 0, 0, 0);
		Sonido(musica, "musica", 120).loop = true;
		musica.AddComponent<MusicaDeNiveles>();
	}

	/// <summary>
	/// Each pad is a 6-unit cube with isTrigger set, so the behaviour it carries works through
	/// OnTriggerEnter and OnTriggerExit rather than through collisions.
	/// </summary>
	private static GameObject Pad(string name, float x, float z, Type behaviour)
	{
		GameObject pad = Visible(name, null, x, 0, z);
		Caja(pad, 6, 6, 6, true);
		pad.AddComponent(behaviour);
		return pad;
	}

	/// <summary>The same ground for every level; in _Escena18 the ball starts on the spring.</summary>
	private static void Nivel(int n)
	{
		GameObject bola = Visible("Bola", null, 0, 0, 0);
		// The ball's collider is kept because the jump and spring pads take a Collider in their
		// other field. The four turbo pads take the ball's GameObject instead.
		Collider colliderBola = Caja(bola, 1, 1, 1, false);
		bola.AddComponent<Rigidbody>();
		Sonido(bola, "golpe", 0.3f);
		bola.AddComponent<Bola_Script>();
		bola.AddComponent<RollABall>();

		GameObject opciones = Objeto("Opciones_Juego", null, 0, 0, 0);
		opciones.AddComponent<AudioSource>();
		opciones.AddComponent<Opciones_Juego>().audioRecord = Clip("record", 2);
		GameObject meta = Visible("Meta", null, 0, 0, -30);
		Caja(meta, 10, 10, 2, true);
		meta.AddComponent<Meta_Script>();
		meta.AddComponent<Animacion_PortalMETA>();
		Caja(Objeto("Anticaida", null, -30, 0, 0), 20, 50, 200, true).gameObject.AddComponent<Anticaida_Script>();
		// Substring(6) drops the six-letter Sonido prefix to name the clip, so SonidoTurbo gets a
		// clip named turbo. The turbo pads find SonidoTurbo by name in their Start.
		foreach (string sonido in new[] { "SonidoWin", "SonidoFail", "SonidoTurbo", "SonidoMuelle", "SonidoVentilador" })
			Sonido(Objeto(sonido, null, 0, 0, 0), sonido.Substring(6).ToLowerInvariant(), 2);
		Caja(Visible("Pared", null, 6, 0, 0), 0.5f, 4, 4, false);

		// The trail is a prefab outside the scene, so it is neither listed nor woken. A turbo pad
		// instantiates a copy of it at the ball on every physics step while turbo_on is 1.
		GameObject estela = EngineHost.Prefab("Estela");
		estela.AddComponent<MeshRenderer>();
		estela.AddComponent<CodigoEstela>();
		TurboUP up = Pad("TurboUP", 10, -10, typeof(TurboUP)).GetComponent<TurboUP>();
		up.other = bola;
		up.target = estela;
		TurboDOWN down = Pad("TurboDOWN", 10, 10, typeof(TurboDOWN)).GetComponent<TurboDOWN>();
		down.other = bola;
		down.target = estela;
		TurboLEFT left = Pad("TurboLEFT", -8, -8, typeof(TurboLEFT)).GetComponent<TurboLEFT>();
		left.other = bola;
		left.target = estela;
		TurboRIGHT right = Pad("TurboRIGHT", 16, 0, typeof(TurboRIGHT)).GetComponent<TurboRIGHT>();
		right.other = bola;
		right.target = estela;
		Pad("TurboSALTO", 0, 10, typeof(TurboSALTO)).GetComponent<TurboSALTO>().other = colliderBola;
		// In level 18 the spring pad sits at the origin, where the ball is created, so the ball
		// starts inside its trigger. In the other levels the pad is at x -8, z 8.
		Pad("TurboMUELLE", n == 18 ? 0 : -8, n == 18 ? 0 : 8, typeof(TurboMUELLE)).GetComponent<TurboMUELLE>().other = colliderBola;

		GameObject camara = Objeto("Camara", null, 0, 10, 5);
		camara.tag = "MainCamera";
		// Yaw 180 turns the camera toward -z, where Meta lies at z -30, and pitch 60 tilts it down
		// toward the ball.
		camara.transform.rotation = Quaternion.Euler(60, 180, 0);
		camara.AddComponent<Camera>();
		camara.AddComponent<Seguir_Camara>().target = bola;
		GameObject agua = Visible("PlanoAgua", null, 0, -2, -15);
		GameObject reflejo = Objeto("CamaraReflejo", null, 0, -12, 5);
		reflejo.transform.rotation = Quaternion.Euler(-60, 180, 0);
		reflejo.AddComponent<Camera>().depth = -1;
		// Depth -1 renders the reflection camera before the level camera. ObliqueNear cuts its
		// view at the water plane's position in every OnPreCull.
		reflejo.AddComponent<ObliqueNear>().plane = agua.transform;
		Visible("Proyector", null, 0, 3, 0).AddComponent<Seguir_Proyector>().target = bola;
		FollowTransform halo = Visible("Halo", null, 0, 0, 0).AddComponent<FollowTransform>();
		halo.targetTransform = bola.transform;
		halo.faceForward = true;

		Visible("Tabla", null, 0, -0.6f, -10).AddComponent<Tabla_Script>();
		Visible("PlataformaMovil", null, -12, -1, -20).AddComponent<Plataforma_Movil>();
		Visible("Tierra", null, 0, -60, -120).AddComponent<RotacionTierra>().velocidad = 10;
		Visible("Fondo", null, 0, 0, -200).AddComponent<Fondo_Script>();
		Visible("Cristal", null, 4, 0, -20).AddComponent<Transparent_Script>();
		GameObject ambiente = Objeto("SonidoAmbiente", null, 0, 0, 0);
		AudioSource agua2 = Sonido(ambiente, "agua", 2);
		agua2.loop = true;
		agua2.Play();
		ambiente.AddComponent<NoLoop>();
	}
}
