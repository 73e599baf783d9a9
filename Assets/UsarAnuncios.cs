using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded video; the reward flag is set only when the ad reports that it was watched to
/// the end. BotonUnlockWithVideo polls the flag and clears it.
/// </summary>
[System.Serializable]
public class UsarAnuncios : MonoBehaviour
{
	public static bool anuncioRecompensaVisto;

	public virtual void VerAnuncioReward ()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ShowOptions opciones = new ShowOptions();
			opciones.resultCallback = ResultadoAnuncio;
			Advertisement.Show("rewardedVideo", opciones);
		}
	}

	public virtual void ResultadoAnuncio (ShowResult resultado)
	{
		if (resultado == ShowResult.Finished)
			anuncioRecompensaVisto = true;
	}
}
