/*
 * Shows this renderer on layer 11 when MenuScript.submenu is 4; otherwise hides it and moves it to
 * layer 2.
 */
using System;
using UnityEngine;

[Serializable]
public class TextoTiempo : MonoBehaviour
{
	public virtual void CambioEstadoBoton()
	{
		if (MenuScript.submenu == 4)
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

	public virtual void Main()
	{
	}
}
