/*
 * Shows this object on layer 11 only when estado_juego is "Fin"; otherwise hides it on layer 2.
 */
using UnityEngine;

[System.Serializable]
public class FondoBotonesEmergentesTiempo : MonoBehaviour 
{
public virtual void CambioEstadoBoton()
	{
	if(Opciones_Juego.estado_juego == "Fin")
		{GetComponent<Renderer>().enabled=true;
		gameObject.layer=11;
		
			}else
		{GetComponent<Renderer>().enabled=false;
			gameObject.layer=2;}

		}
}
