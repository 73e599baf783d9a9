/*
 * Each test drives one job of the game through Partida: it sends taps, tilts, waits and "show"
 * commands to the host example and reads the printed screens, output and saved progress. Screens
 * are indexed in the order the "show" commands ran. Some tests feed the progress file of one run
 * into the next. Others compare object positions against values formatted the way the screens
 * print them.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>One short test for each job of the game, through the host example's scenes.</summary>
public class TrabajosTests
{
	[Fact]
	public void Inicio_CargaProgresoYRecordsYMuestraElMenuPrincipal()
	{
		// The first run finishes level 1, and its saved file feeds the second run.
		Partida primera = new Partida(Partida.JugarNivel1 + Partida.IrALaMeta + "show\n");
		Partida p = new Partida("show\ntap BotonPlay\nshow\n", primera.Prefs);
		Assert.StartsWith("scene _Menu | submenu 0", p.Pantallas[0]);
		Assert.NotNull(p.Objeto(0, "BotonPlay"));
		Assert.Null(p.Objeto(0, "BotonNivel1"));
		// The selector opened from the menu shows the record saved by the first run and the level
		// 2 marker in white.
		Assert.Equal("Record: " + primera.Texto(0, "Tiempo").Substring(6), p.Texto(1, "TiempoRecordSobreMiniatura"));
		Assert.EndsWith(Partida.Blanco, p.Objeto(1, "2"));
	}

	[Fact]
	public void Toque_LlegaAlBotonVisibleYNoAlOculto()
	{
		// BotonExit belongs to the main menu. Tapping it after the selector opens does not raise
		// the exit question, so hidden buttons take no taps.
		Partida p = new Partida("tap BotonPlay\ntap BotonExit\nshow\n");
		Assert.StartsWith("scene _Menu | submenu 1", p.Pantallas[0]);
		Assert.Null(p.Objeto(0, "BotonExitEmergente"));
	}

	[Fact]
	public void Selector_SeAbreConConfigYSeCierraConMenu()
	{
		Partida p = new Partida("tap BotonConfig\nshow\ntap BotonMenu\nshow\n");
		Assert.StartsWith("scene _Menu | submenu 1", p.Pantallas[0]);
		Assert.NotNull(p.Objeto(0, "BotonNivel18"));
		Assert.StartsWith("scene _Menu | submenu 0", p.Pantallas[1]);
		Assert.NotNull(p.Objeto(1, "Logo"));
		Assert.Null(p.Objeto(1, "BotonNivel18"));
	}

	[Fact]
	public void ElegirNivel_MuestraNumeroRecordMiniaturaCandadoYColores()
	{
		// With no progress, level 3 shows its number and a dashed record, a gray thumbnail and a
		// lock, and no play button. Marker 1 is white and marker 3 is gray.
		Partida p = new Partida("tap BotonPlay\ntap BotonNivel3\nshow\n");
		Assert.Contains("level_select 3", p.Pantallas[0]);
		Assert.Equal("3", p.Texto(0, "NivelSobreMiniatura"));
		Assert.Equal("Record: -----", p.Texto(0, "TiempoRecordSobreMiniatura"));
		Assert.EndsWith(Partida.Gris + " texture miniatura3", p.Objeto(0, "BotonNivelesMiniaturas"));
		Assert.NotNull(p.Objeto(0, "BotonCandado"));
		Assert.Null(p.Objeto(0, "BotonPlayGrande"));
		Assert.EndsWith(Partida.Blanco, p.Objeto(0, "1"));
		Assert.EndsWith(Partida.Gris, p.Objeto(0, "3"));
	}

	[Fact]
	public void Jugar_CargaElNivelYLaMusicaSuenaSoloFueraDelMenu()
	{
		// Music is absent on the menu screen and present once level 1 loads as submenu 4.
		Partida p = new Partida("tap BotonPlay\nshow\ntap BotonPlayGrande\nshow\n");
		Assert.DoesNotContain("MUSIC", p.Sonidos(0));
		Assert.StartsWith("scene _Escena1 | submenu 4", p.Pantallas[1]);
		Assert.Contains("MUSIC(musica)", p.Sonidos(1));
	}

	[Fact]
	public void CuentaAtras_CalibraLaInclinacionYSueltaLaBola()
	{
		// Screens fall at 0, 1, 2, 2.6 and 3.2 seconds and show the countdown 3, 2, 1 and GO!. The
		// timer starts only after GO!. The tilt given before the countdown leaves the ball at the
		// origin once it is released.
		Partida p = new Partida("tap BotonPlay\ntap BotonPlayGrande\ntilt 0.3 0.2\nshow\nwait 1\nshow\nwait 1\nshow\nwait 0.6\nshow\nwait 0.6\nshow\n");
		Assert.Equal(new[] { "3", "2", "1", "GO!" }, Enumerable.Range(0, 4).Select(i => p.Texto(i, "TiempoCuentaAtras")));
		Assert.NotNull(p.Objeto(0, "PanelCalibracion"));
		Assert.Equal("0.000", p.Texto(3, "Tiempo"));
		Assert.Null(p.Objeto(4, "PanelCalibracion"));
		Assert.NotEqual("0.000", p.Texto(4, "Tiempo"));
		Assert.Equal(new float[] { 0, 0, 0 }, p.Posicion(4, "Bola"));
	}

	[Fact]
	public void Inclinacion_MueveYHaceRodarLaBolaYBocaArribaInvierte()
	{
		// A forward tilt moves the ball below z -1 and adds a rotation. Starting face up reverses
		// this, sending the ball above z 1.
		Partida normal = new Partida(Partida.JugarNivel1 + "tilt 0 -0.2\nwait 0.5\nshow\n");
		Assert.True(normal.Posicion(0, "Bola")[2] < -1);
		Assert.Contains(" rot ", normal.Objeto(0, "Bola"));
		Partida bocaArriba = new Partida("tilt 0 0 faceup\n" + Partida.JugarNivel1 + "tilt 0 -0.2 faceup\nwait 0.5\nshow\n");
		Assert.True(bocaArriba.Posicion(0, "Bola")[2] > 1);
	}

	[Fact]
	public void Meta_GuardaTiempoYRecordYMuestraLasVentanas()
	{
		// The first show comes right at the goal, and the second comes after three more seconds,
		// when the buttons have appeared.
		Partida p = new Partida(Partida.JugarNivel1 + Partida.IrALaMeta + "show\nwait 3\nshow\n");
		Assert.Contains("state Fin", p.Pantallas[0]);
		string tiempo = p.Texto(0, "Tiempo");
		Assert.Matches(@"^Time: \d", tiempo);
		// With no earlier record, the finish time becomes the record, shown and saved, with the
		// win sound and no effects.
		Assert.Equal("Record: " + tiempo.Substring(6), p.Texto(0, "TiempoRecord"));
		Assert.Contains("SonidoWin(win)", p.Sonidos(0));
		Assert.Equal("  effects: ", p.Efectos(0));
		Assert.Null(p.Objeto(0, "BotonRetry"));
		Assert.StartsWith("  BotonRetry at (0.25,", p.Objeto(1, "BotonRetry"));
		Assert.StartsWith("  BotonEmergenteMenu at (-1.55,", p.Objeto(1, "BotonEmergenteMenu"));
		Assert.NotNull(p.Objeto(1, "BotonSiguiente"));
		Assert.Contains("Nivel1\t1", p.Prefs);
		Assert.Contains("recordNivel1\t" + tiempo.Substring(6), p.Prefs);
	}

	[Fact]
	public void Caida_MuestraFailYSoloReintentarYMenu()
	{
		// A sideways tilt drops the ball. The time text reads FAIL, retry and menu sit at other
		// positions than after a win, there is no next button, and no progress is saved.
		Partida p = new Partida(Partida.JugarNivel1 + Partida.Caer + "show\nwait 3\nshow\n");
		Assert.Contains("state Fail", p.Pantallas[0]);
		Assert.Equal("FAIL", p.Texto(0, "Tiempo"));
		Assert.Contains("SonidoFail(fail)", p.Sonidos(0));
		Assert.StartsWith("  BotonRetry at (1.17,", p.Objeto(1, "BotonRetry"));
		Assert.StartsWith("  BotonEmergenteMenu at (-0.63,", p.Objeto(1, "BotonEmergenteMenu"));
		Assert.Null(p.Objeto(1, "BotonSiguiente"));
		Assert.DoesNotContain("Nivel1", p.Prefs);
	}

	[Fact]
	public void Ventanas_ReintentarSiguienteYMenuConElAnuncioCronometrado()
	{
		// ganar covers the countdown, reaching the goal, the three seconds before the buttons
		// appear, and a level tilt for the next level.
		string ganar = "wait 3.1\n" + Partida.IrALaMeta + "wait 3\ntilt 0 0\n";
		Partida p = new Partida("ads on\ntap BotonPlay\ntap BotonPlayGrande\n" + ganar + "wait 180\ntap BotonRetry\nshow\n"
			+ ganar + "tap BotonSiguiente\nshow\n" + ganar + "wait 180\ntap BotonEmergenteMenu\nwait 0.1\nshow\n");
		Assert.StartsWith("scene _Escena1 | submenu 4 | level_select 1 | state Inicio", p.Pantallas[0]);
		Assert.Equal("3", p.Texto(0, "TiempoCuentaAtras"));
		Assert.StartsWith("scene _Escena2 | submenu 4 | level_select 2 | state Inicio", p.Pantallas[1]);
		Assert.StartsWith("scene _Menu | submenu 1 | level_select 2", p.Pantallas[2]);
		Assert.DoesNotContain("MUSIC", p.Sonidos(2));
		// Three button taps print two videos, and the first one comes before the retry screen.
		// Retry and menu each follow a 180-second wait.
		Assert.Equal(2, Regex.Matches(p.Salida, "Advertisement.Show: video").Count);
		Assert.True(p.Salida.IndexOf("Advertisement.Show: video") < p.Salida.IndexOf("scene _Escena1"));
	}

	[Fact]
	public void Desbloqueo_ConVideoRecompensadoAbreElNivel()
	{
		// With ads on, the unlock button shows and plays a rewarded video. Level 3 then opens with
		// effects and a sound, and the saved key is Nivel2.
		Partida p = new Partida("ads on\ntap BotonPlay\ntap BotonNivel3\nshow\ntap BotonUnlockWithVideo\nshow\n", "Nivel1\t1\n");
		Assert.NotNull(p.Objeto(0, "BotonUnlockWithVideo"));
		Assert.Contains("Advertisement.Show: rewardedVideo", p.Salida);
		Assert.Null(p.Objeto(1, "BotonCandado"));
		Assert.Null(p.Objeto(1, "BotonUnlockWithVideo"));
		Assert.NotNull(p.Objeto(1, "BotonPlayGrande"));
		Assert.EndsWith(Partida.Blanco, p.Objeto(1, "3"));
		Assert.Contains("EstrellasParticulasDesbloqueo", p.Efectos(1));
		Assert.Contains("BotonUnlockWithVideo(desbloqueo)", p.Sonidos(1));
		Assert.Contains("Nivel2\t1", p.Prefs);
	}

	[Fact]
	public void Salir_PreguntaIgnoraOtrosToquesYSaleTrasUnSegundo()
	{
		// The play tap under the question is ignored, No closes it, and back reopens it. After
		// confirming, the question is still up at 0.5 s.
		Partida p = new Partida("tap BotonExit\nshow\ntap BotonPlay\nshow\ntap BotonNoSalirEmergente\nshow\nback\nshow\n"
			+ "tap BotonExitEmergente\nwait 0.5\nshow\nwait 1\nshow\n");
		Assert.NotNull(p.Objeto(0, "BotonExitEmergente"));
		Assert.NotNull(p.Objeto(0, "BotonNoSalirEmergente"));
		Assert.NotNull(p.Objeto(0, "FondoSalir"));
		Assert.StartsWith("scene _Menu | submenu 0", p.Pantallas[1]);
		Assert.Null(p.Objeto(2, "FondoSalir"));
		Assert.NotNull(p.Objeto(3, "FondoSalir"));
		// Only five screens print because the game quits before the last show, so the output ends
		// with the quit call.
		Assert.Equal(5, p.Pantallas.Length);
		Assert.EndsWith("Application.Quit\n", p.Salida);
	}

	[Fact]
	public void Enlaces_AbrenMasJuegosYLaPoliticaDePrivacidad()
	{
		Partida p = new Partida("tap BotonMasJuegos\ntap BotonPoliticaDePrivacidad\n");
		// Each tap prints an open-URL line with its address.
		Assert.Contains("Application.OpenURL: market://search?q=pub: studio.example", p.Salida);
		Assert.Contains("Application.OpenURL: http://legal.example/privacy_policy.pdf", p.Salida);
	}

	[Fact]
	public void Impulsores_TurboConEstelaVentiladorYMuelle()
	{
		// A diagonal tilt reaches the turbo, which spawns a trail clone and plays its sound. A
		// backward tilt reaches the fan, which lifts the ball above y 0.
		Partida turbo = new Partida(Partida.JugarNivel1 + "tilt 0.15 -0.15\nwait 1.7\nshow\n");
		Assert.NotNull(turbo.Objeto(0, "Estela(Clone)"));
		Assert.Contains("SonidoTurbo(turbo)", turbo.Sonidos(0));
		Partida ventilador = new Partida(Partida.JugarNivel1 + "tilt 0 0.5\nwait 1\nshow\n");
		Assert.Contains("SonidoVentilador(ventilador)", ventilador.Sonidos(0));
		Assert.True(ventilador.Posicion(0, "Bola")[1] > 0);
		// Level 18 starts with the spring: after one waited second the timer reads 1.02 and the
		// ball is above y 0.
		Partida muelle = new Partida("tap BotonPlay\ntap BotonNivel18\ntap BotonPlayGrande\nwait 1\nshow\n", "Nivel17\t1\n");
		Assert.Equal("1.02", muelle.Texto(0, "Tiempo"));
		Assert.Contains("SonidoMuelle(muelle)", muelle.Sonidos(0));
		Assert.True(muelle.Posicion(0, "Bola")[1] > 0);
	}

	[Fact]
	public void Escenario_RotadoresSeguidoresZoomPlanoCercanoTransparenciaYSonidoSinBucle()
	{
		Partida p = new Partida("show\nwait 5\nshow\ntap BotonPlay\ntap BotonPlayGrande\nshow\nwait 3.1\ntilt 0.1 -0.2\nwait 1\nshow\n");
		// Over five seconds in the menu, the main camera's fov grows by between 7.8 and 7.9.
		float zoomAntes = float.Parse(Regex.Match(p.Pantallas[0], @"Main Camera .* fov ([\d.]+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
		float zoomDespues = float.Parse(Regex.Match(p.Pantallas[1], @"Main Camera .* fov ([\d.]+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
		Assert.InRange(zoomDespues - zoomAntes, 7.8f, 7.9f);
		// The ambient sound plays on level start and is gone one second after GO!, so it does not
		// loop.
		Assert.Contains("SonidoAmbiente(agua)", p.Sonidos(2));
		float[] bola = p.Posicion(3, "Bola");
		// The follow camera sits 10 above and 5 behind the ball, the projector 3 above it, and the
		// halo on it.
		Assert.Contains("camera Camara at " + Vector(bola[0], bola[1] + 10, bola[2] + 5), p.Pantallas[3]);
		Assert.Equal(Vector(bola[0], bola[1] + 3, bola[2]), Vector(p.Posicion(3, "Proyector")));
		Assert.Equal(Vector(bola), Vector(p.Posicion(3, "Halo")));
		Assert.DoesNotMatch(@"CamaraReflejo .* clip row \(0\.000, 0\.000, -1\.001, -0\.600\)", p.Pantallas[3]);
		foreach (string rotador in new[] { "PlataformaMovil", "Tierra", "Fondo", "Meta" })
			Assert.Contains(" rot ", p.Objeto(3, rotador));
		Assert.EndsWith("RGBA(1.000, 1.000, 1.000, 0.100)", p.Objeto(3, "Cristal"));
		Assert.DoesNotContain("SonidoAmbiente", p.Sonidos(3));
	}

	private static string Vector(params float[] v)
	{
		// Formatting through Vector3.ToString rounds the numbers the same way the screens print
		// them, so the string comparisons match.
		return new UnityEngine.Vector3(v[0], v[1], v[2]).ToString();
	}

	[Fact]
	public void Repeticiones_VerRepeticionesEnElMenuYCompartirOcultoSinGrabacion()
	{
		// The replay button stays on the menu, where its tap plays a click. It is hidden on the
		// selector and after a win there is no share button.
		Partida p = new Partida("show\ntap BotonEveryplayWatchReplays\nshow\ntap BotonPlay\nshow\ntap BotonPlayGrande\nwait 3.1\n" + Partida.IrALaMeta + "wait 3\nshow\n");
		Assert.NotNull(p.Objeto(0, "BotonEveryplayWatchReplays"));
		Assert.StartsWith("scene _Menu | submenu 0", p.Pantallas[1]);
		Assert.Contains("CameraGUI3D(click)", p.Sonidos(1));
		Assert.Null(p.Objeto(2, "BotonEveryplayWatchReplays"));
		Assert.NotNull(p.Objeto(3, "BotonRetry"));
		Assert.Null(p.Objeto(3, "BotonShareVideo"));
	}
}
