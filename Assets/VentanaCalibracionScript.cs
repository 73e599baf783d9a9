/*
 * Shows or hides the direct children of this object as a calibration panel, switching each child's
 * renderer and moving it between the GUI3D and Ignore Raycast layers.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class VentanaCalibracionScript : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void CambioEstadoBoton()
	{
		// All three conditions must hold for the panel to show; while empezar_tiempo is 1, as a
		// trampoline trigger sets it, the panel is hidden.
		if (MenuScript.submenu == 4 && Opciones_Juego.estado_juego == "Inicio" && Opciones_Juego.empezar_tiempo == 0)
		{
			foreach (Transform hijoTransform in transform)
			{
				hijoTransform.gameObject.layer = LayerMask.NameToLayer("GUI3D");
				hijoTransform.gameObject.GetComponent<Renderer>().enabled = true;
			}
		}
		else
		{
			foreach (Transform hijoTransform in transform)
			{
				hijoTransform.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				hijoTransform.gameObject.GetComponent<Renderer>().enabled = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
