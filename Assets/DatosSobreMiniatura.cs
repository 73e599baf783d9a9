/*
 * Shows this object on layer 11 only while MenuScript.submenu is 1, and hides it on layer 2
 * otherwise, on each broadcast.
 */
using UnityEngine;

[System.Serializable]
public class DatosSobreMiniatura : MonoBehaviour{
	
		
	public virtual void  CambioEstadoBoton (){
		if (MenuScript.submenu == 1)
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
	public virtual void  Main (){}
}
