/*
 * Shows this background on layer 11 while MenuScript.submenu is 1, and hides it on layer 2 in any
 * other submenu, on each broadcast.
 */
using UnityEngine;

[System.Serializable]
public class Fondo_Metal : MonoBehaviour{
	
	public virtual void  Start (){}
	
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
