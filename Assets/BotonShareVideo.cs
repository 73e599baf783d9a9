/*
 * Share-video button that appears three seconds after a level ends in submenu 4, but only once a
 * replay recording has stopped. The static grabandoReplay is 1 after recording starts and 2 after
 * it stops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonShareVideo : MonoBehaviour{

	public static int grabandoReplay;
	
	public virtual void  Awake (){}
	public virtual void  Start (){
	
	}
	public virtual void  Selected ()
	{
		
		if (MenuScript.deseaSalir == false)
		{
			
		}
		
	}
	public virtual IEnumerator  CambioEstadoBoton (){
		if (Opciones_Juego.estado_juego == "Fin" && MenuScript.submenu == 4)
		{
			yield return new WaitForSeconds(3);
			
			// At 0 or 1, before recording or while it runs, the button stays hidden.
			if (grabandoReplay == 2)
			{
				GetComponent<Renderer>().enabled = true;
				gameObject.layer = 11;
			}
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
		}
	}
	public virtual void  OnDestroy (){}
	
	public virtual void  RecordingStartedDelegate (){
		grabandoReplay = 1;
	}
	
	public virtual void  RecordingStoppedDelegate (){
		grabandoReplay = 2;
	}
	
	public virtual void  Main (){}
}
