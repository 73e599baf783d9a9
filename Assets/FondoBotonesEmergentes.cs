/*
 * Shows this object on layer 11 when estado_juego is "Fin" or "Fail"; otherwise hides it on layer
 * 2, Ignore Raycast.
 */
using UnityEngine;

[System.Serializable]
public class FondoBotonesEmergentes : MonoBehaviour 
{
public virtual void CambioEstadoBoton()
	{
	if(Opciones_Juego.estado_juego == "Fin" || Opciones_Juego.estado_juego == "Fail" )
		{GetComponent<Renderer>().enabled=true;
			gameObject.layer=11;}
		else
		{GetComponent<Renderer>().enabled=false;
			gameObject.layer=2;}
	}
}
