/*
 * Main-menu play button: it is shown only on submenu 0, and choosing it switches to submenu 1 and
 * broadcasts through CameraGUI3D's BroadcastGUI3D, unless the exit prompt is open.
 */
using UnityEngine;

[System.Serializable]
public class BotonPlay : MonoBehaviour
{
	public virtual void  Start (){
	
	}
	
	public virtual void  Selected (){
		
		// While the exit prompt is up, the press is ignored and nothing is broadcast.
		if ( MenuScript.deseaSalir == false)
		{
			
			MenuScript.submenu = 1;
			((BroadcastGUI3D) GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
			
		}
		
	}
	
	public virtual void  CambioEstadoBoton (){
		
		if ((MenuScript.submenu == 0))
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
