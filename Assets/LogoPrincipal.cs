/*
 * Shows this object on layer 11 only while MenuScript.submenu is 0, its default; otherwise hides
 * it on layer 2.
 */
using UnityEngine;

[System.Serializable]
public class LogoPrincipal : MonoBehaviour 
{
	public virtual void Start()
	{
	}
	public virtual void CambioEstadoBoton()
	{
	if(MenuScript.submenu == 0)
		{GetComponent<Renderer>().enabled=true;
			gameObject.layer=11;}
		else
		{GetComponent<Renderer>().enabled=false;
			gameObject.layer=2;}
	}
}
