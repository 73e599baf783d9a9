/*
 * Main-menu button that opens the privacy policy document with Application.OpenURL, then
 * broadcasts through CameraGUI3D. It is shown on submenu 0 and ignored while the exit prompt is
 * open.
 */
using UnityEngine;

[System.Serializable]
public class BotonPoliticaDePrivacidad : MonoBehaviour
{
	public virtual void  Start (){
	
	}
	
	public virtual void  Selected (){
		
		if ( MenuScript.deseaSalir == false)
		{
		
		// The broadcast below still runs after the URL is opened, so the menu gets refreshed as
		// well.
		Application.OpenURL("http://legal.example/privacy_policy.pdf");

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
	     gameObject.layer = 2;
		
		}
		
	}
}
