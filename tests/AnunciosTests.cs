using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The game's two ad classes, run in this process on the engine stand-in.</summary>
public class AnunciosTests
{
	/// <summary>
	/// Swaps Console.Out for a buffer while the action runs and restores the old writer even if it
	/// throws, so the returned text holds only what that action wrote.
	/// </summary>
	private static string Mostrado(Action accion)
	{
		TextWriter antes = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try
		{
			accion();
		}
		finally
		{
			Console.SetOut(antes);
		}
		return salida.ToString();
	}

	[Fact]
	public void UsarAnuncios_LaRecompensaSoloLlegaSiElVideoTermina()
	{
		UsarAnuncios anuncios = new GameObject("Anuncios").AddComponent<UsarAnuncios>();
		UsarAnuncios.anuncioRecompensaVisto = false;
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Skipped;
		Assert.Equal("Advertisement.Show: rewardedVideo\n", Mostrado(anuncios.VerAnuncioReward));
		Assert.False(UsarAnuncios.anuncioRecompensaVisto);
		Advertisement.ready = false;
		Advertisement.result = ShowResult.Finished;
		// With no ad ready nothing is shown, so even a Finished result cannot grant the reward.
		Assert.Equal("", Mostrado(anuncios.VerAnuncioReward));
		Assert.False(UsarAnuncios.anuncioRecompensaVisto);
		Advertisement.ready = true;
		anuncios.VerAnuncioReward();
		Assert.True(UsarAnuncios.anuncioRecompensaVisto);
	}

	[Fact]
	public void TimerAnuncios_UnVideoSoloCuandoPasaSuTiempoYHayUnoListo()
	{
		TimerAnuncios timer = new GameObject("Timer").AddComponent<TimerAnuncios>();
		timer.tiempoEntreAnuncios = 1;
		Advertisement.ready = true;
		Assert.Equal("", Mostrado(timer.DispararAnuncioVideo));
		// Fifty frames of 0.02 s move Time.time on by 1 s, the interval set above.
		for (int i = 0; i < 50; i++)
			EngineHost.Frame();
		Assert.Equal("Advertisement.Show: video\n", Mostrado(timer.DispararAnuncioVideo));
		Assert.Equal("", Mostrado(timer.DispararAnuncioVideo));
		for (int i = 0; i < 50; i++)
			EngineHost.Frame();
		Advertisement.ready = false;
		Assert.Equal("", Mostrado(timer.DispararAnuncioVideo));
		Advertisement.ready = true;
		Assert.Equal("Advertisement.Show: video\n", Mostrado(timer.DispararAnuncioVideo));
	}
}
