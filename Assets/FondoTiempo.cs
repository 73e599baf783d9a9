/*
 * Shows this object on layer 11 when submenu is 4 and estado_juego is not "Fin"; otherwise hides
 * it on layer 2.
 */
using UnityEngine;

[System.Serializable]
public class FondoTiempo : MonoBehaviour 
{
public virtual void CambioEstadoBoton()
	{
	if(MenuScript.submenu == 4 && Opciones_Juego.estado_juego != "Fin" )
		{GetComponent<Renderer>().enabled=true;
			gameObject.layer=11;}
		else
		{GetComponent<Renderer>().enabled=false;
			gameObject.layer=2;}
	}
}
