/*
 * Shows this object on layer 11 while MenuScript.deseaSalir is true; otherwise hides it on layer
 * 2, Ignore Raycast.
 */
using UnityEngine;

[System.Serializable]
public class FondoBotonesEmergentesExit : MonoBehaviour 
{
public virtual void CambioEstadoBoton()
	{
	if(MenuScript.deseaSalir == true)
		{GetComponent<Renderer>().enabled=true;
			gameObject.layer=11;}
		else
		{GetComponent<Renderer>().enabled=false;
			gameObject.layer=2;}
	}
}
