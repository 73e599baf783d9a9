/*
 * Each test starts the host example through Partida with a command script and, where given, saved
 * progress as tab-separated key and value lines. It then checks the screens printed by each "show"
 * (indexed from 0), the raw output or the progress file left afterwards. Some tests compare
 * several runs, so their expected values come from the game itself.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The rules that the jobs rest on, through the host example's scenes.</summary>
public class ReglasTests
{
	[Fact]
	public void Candado_ElNivel1NuncaSeBloqueaYCadaNivelPideElAnterior()
	{
		// With only Nivel1 saved, levels 1 and 2 show no lock, and level 2 gets a 0.8 gray
		// thumbnail. Level 3 is locked, has a 0.5 gray thumbnail and has no play button.
		Partida p = new Partida("tap BotonPlay\nshow\ntap BotonNivel2\nshow\ntap BotonNivel3\nshow\n", "Nivel1\t1\n");
		Assert.Null(p.Objeto(0, "BotonCandado"));
		Assert.NotNull(p.Objeto(0, "BotonPlayGrande"));
		Assert.Null(p.Objeto(1, "BotonCandado"));
		Assert.NotNull(p.Objeto(1, "BotonPlayGrande"));
		Assert.Contains("RGBA(0.800, 0.800, 0.800, 1.000) texture miniatura2", p.Objeto(1, "BotonNivelesMiniaturas"));
		Assert.NotNull(p.Objeto(2, "BotonCandado"));
		Assert.Null(p.Objeto(2, "BotonPlayGrande"));
		Assert.Contains(Partida.Gris + " texture miniatura3", p.Objeto(2, "BotonNivelesMiniaturas"));
	}

	[Fact]
	public void PistaVerde_NivelAnteriorHechoYVideoListo()
	{
		// A marker turns green only with ads on, and only on the first locked level: 3 when Nivel1
		// is saved, 2 with no progress. Without ads the same marker stays gray.
		Partida listo = new Partida("ads on\ntap BotonPlay\nshow\n", "Nivel1\t1\n");
		Assert.EndsWith(Partida.Verde, listo.Objeto(0, "3"));
		Assert.EndsWith(Partida.Gris, listo.Objeto(0, "4"));
		Partida sinVideo = new Partida("tap BotonPlay\nshow\n", "Nivel1\t1\n");
		Assert.EndsWith(Partida.Gris, sinVideo.Objeto(0, "3"));
		Partida nuevo = new Partida("ads on\ntap BotonPlay\nshow\n");
		Assert.EndsWith(Partida.Verde, nuevo.Objeto(0, "2"));
		Assert.EndsWith(Partida.Gris, nuevo.Objeto(0, "3"));
	}

	[Fact]
	public void Record_SoloUnTiempoMenorLoReemplazaYLosEfectosPidenUnRecordAnterior()
	{
		// Substring(6) drops the six characters of "Time: ". The later runs rely on the same
		// script giving the same time t.
		string tiempo = new Partida(Partida.JugarNivel1 + Partida.IrALaMeta + "show\n").Texto(0, "Tiempo").Substring(6);
		float t = float.Parse(tiempo, System.Globalization.CultureInfo.InvariantCulture);
		string jugada = Partida.JugarNivel1 + Partida.IrALaMeta + "show\n";

		// A stored record equal to t is kept, and the run plays the win sound with an empty
		// effects line.
		Partida igual = new Partida(jugada, "recordNivel1\t" + tiempo + "\n");
		Assert.Equal("Record: " + tiempo, igual.Texto(0, "TiempoRecord"));
		Assert.Equal("  effects: ", igual.Efectos(0));
		Assert.Contains("SonidoWin(win)", igual.Sonidos(0));

		string peor = (t + 0.5f).ToString(System.Globalization.CultureInfo.InvariantCulture);
		// A stored record 0.5 above t is replaced by t and saved. That run shows the record
		// effects and plays the record sound in place of the win sound.
		Partida mejor = new Partida(jugada, "recordNivel1\t" + peor + "\n");
		Assert.Equal("Record: " + tiempo, mejor.Texto(0, "TiempoRecord"));
		Assert.Equal("  effects: EstrellasParticulas, EstrellasParticulas2, TiempoRecord newRecord", mejor.Efectos(0));
		Assert.Contains("Opciones_Juego(record)", mejor.Sonidos(0));
		Assert.DoesNotContain("SonidoWin", mejor.Sonidos(0));
		Assert.Contains("recordNivel1\t" + tiempo, mejor.Prefs);

		string menor = (t - 0.5f).ToString(System.Globalization.CultureInfo.InvariantCulture);
		// A stored record 0.5 below t stays both on screen and in the saved file.
		Partida peorTiempo = new Partida(jugada, "recordNivel1\t" + menor + "\n");
		Assert.Equal("Record: " + menor, peorTiempo.Texto(0, "TiempoRecord"));
		Assert.Contains("recordNivel1\t" + menor, peorTiempo.Prefs);
	}

	[Fact]
	public void Siguiente_TrasElNivel18VuelveAlMenu()
	{
		// Nivel17 opens level 18. After its goal, the next button returns to the selector, still
		// on level 18, and Nivel18 is saved.
		Partida p = new Partida("tap BotonPlay\ntap BotonNivel18\ntap BotonPlayGrande\ntilt 0 -1\nwait 2\nwait 3\ntap BotonSiguiente\nshow\n", "Nivel17\t1\n");
		Assert.StartsWith("scene _Menu | submenu 1 | level_select 18 | state Inicio", p.Pantallas[0]);
		Assert.Contains("Nivel18\t1", p.Prefs);
	}

	[Fact]
	public void Salir_ConLaPreguntaAbiertaLosBotonesDelSelectorNoResponden()
	{
		// Back opens the exit question over the selector, so the level 15 and play taps change
		// nothing and level 1 stays selected.
		Partida p = new Partida("tap BotonPlay\nback\ntap BotonNivel15\ntap BotonPlayGrande\nshow\n");
		Assert.StartsWith("scene _Menu | submenu 1 | level_select 1", p.Pantallas[0]);
		Assert.NotNull(p.Objeto(0, "BotonExitEmergente"));
	}

	[Fact]
	public void Desbloqueo_SinVideoListoNoDesbloqueaNada()
	{
		// Without ads the unlock button is hidden, so the tap neither prints a video call nor
		// saves Nivel2.
		Partida p = new Partida("tap BotonPlay\ntap BotonNivel3\ntap BotonUnlockWithVideo\nshow\n", "Nivel1\t1\n");
		Assert.Null(p.Objeto(0, "BotonUnlockWithVideo"));
		Assert.NotNull(p.Objeto(0, "BotonCandado"));
		Assert.DoesNotContain("Advertisement.Show", p.Salida);
		Assert.DoesNotContain("Nivel2", p.Prefs);
	}

	[Fact]
	public void Golpe_SoloUnChoqueFuerteSuena()
	{
		// A 0.5 tilt for 0.75 s plays the hit sound. A 0.005 tilt still carries the ball past x
		// 5.5 in 7.5 s, yet plays no hit sound.
		Partida fuerte = new Partida(Partida.JugarNivel1 + "tilt 0.5 0\nwait 0.75\nshow\n");
		Assert.Contains("Bola(golpe)", fuerte.Sonidos(0));
		Partida suave = new Partida(Partida.JugarNivel1 + "tilt 0.005 0\nwait 7.5\nshow\n");
		Assert.True(suave.Posicion(0, "Bola")[0] > 5.5f);
		Assert.DoesNotContain("Bola(golpe)", suave.Sonidos(0));
	}

	[Fact]
	public void Inclinacion_SeLimitaAUnaFuerzaDeLongitudUno()
	{
		// Tilts of 5 and 1 end at the same position, so the force is capped. Half a tilt leaves
		// the ball less far along negative z.
		Partida limitada = new Partida(Partida.JugarNivel1 + "tilt 0 -5\nwait 0.5\nshow\n");
		Partida uno = new Partida(Partida.JugarNivel1 + "tilt 0 -1\nwait 0.5\nshow\n");
		Partida media = new Partida(Partida.JugarNivel1 + "tilt 0 -0.5\nwait 0.5\nshow\n");
		Assert.Equal(uno.Posicion(0, "Bola"), limitada.Posicion(0, "Bola"));
		Assert.True(media.Posicion(0, "Bola")[2] > uno.Posicion(0, "Bola")[2]);
	}
}
