using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the "video" ad when one is ready and tiempoEntreAnuncios seconds have passed since the game
/// started or since the last ad shown here; the time is kept across scene loads.
/// </summary>
[System.Serializable]
public class TimerAnuncios : MonoBehaviour
{
	public float tiempoEntreAnuncios;

	private static float ultimoAnuncio;

	public TimerAnuncios ()
	{
		tiempoEntreAnuncios = 180f;
	}

	public virtual void DispararAnuncioVideo ()
	{
		if (Time.time - ultimoAnuncio >= tiempoEntreAnuncios && Advertisement.IsReady("video"))
		{
			Advertisement.Show("video");
			ultimoAnuncio = Time.time;
		}
	}
}
