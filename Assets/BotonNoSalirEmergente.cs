/*
 * Button of the exit prompt: it is visible and on layer 11 only while MenuScript.deseaSalir is
 * true, and choosing it clears that flag and then calls Broadcast(true) on CameraGUI3D's
 * BroadcastGUI3D.
 */
using UnityEngine;

[System.Serializable]
public class BotonNoSalirEmergente : MonoBehaviour
{
	public virtual void  Start (){
	
	}
	
	public virtual void  Selected (){
		
		// The flag is cleared before the broadcast, so anything reacting to it already sees the
		// prompt as dismissed.
		MenuScript.deseaSalir = false;
		
		((BroadcastGUI3D) GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);

		
	}
	
	public virtual void  CambioEstadoBoton (){
		
		if ((MenuScript.deseaSalir == true))
		{
		
		 GetComponent<Renderer>().enabled = true;
	     gameObject.layer = 11;
		
		}
		
		else
		{
		
		 GetComponent<Renderer>().enabled = false;
	     gameObject.layer = 2; // para que no se seleccione
		
		}
		
	}
}
