/*
 * Runs the level-15 button of a 3D menu. Start caches the child label's TextMesh. Selected, unless
 * MenuScript.deseaSalir is set, stores 15 in MenuScript.level_select and calls Broadcast(true) on
 * CameraGUI3D's BroadcastGUI3D. CambioEstadoBoton shows the button and its children when
 * MenuScript.submenu is 1 and hides them otherwise, tinting the label from Opciones_Juego's level
 * flags.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityScript.Lang;

[Serializable]
public class BotonNivel15 : MonoBehaviour
{
	private TextMesh hijo;

	public BotonNivel15()
	{
	}

	public virtual void Start()
	{
		// Needs a direct child named "15" holding a TextMesh; it must run before
		// CambioEstadoBoton, which reads hijo.
		this.hijo = (TextMesh)this.transform.Find("15").GetComponent(typeof(TextMesh));
	}

	public virtual void Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			MenuScript.level_select = 15;
			((BroadcastGUI3D)GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}

	public virtual void CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			this.gameObject.layer = 11;
			// Level 14 at 0 gives grey, upgraded to green only if level 13 is 1 and a rewarded ad
			// is ready; any other value gives white. Example: nivel14=0, nivel13=1, ad ready →
			// green.
			if (Opciones_Juego.nivel14_completo == 0)
			{
				this.hijo.color = Color.grey;
				if (Opciones_Juego.nivel13_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						this.hijo.color = Color.green;
					}
				}
			}
			else
			{
				this.hijo.color = Color.white;
			}
			IEnumerator hijos = UnityRuntimeServices.GetEnumerator(this.transform);
			while (hijos.MoveNext())
			{
				Transform hijoActual = (Transform)hijos.Current;
				hijoActual.gameObject.layer = LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			// Layer 2 is Unity's built-in Ignore Raycast layer, matching the children below.
			this.gameObject.layer = 2;
			IEnumerator hijos = UnityRuntimeServices.GetEnumerator(this.transform);
			while (hijos.MoveNext())
			{
				Transform hijoActual = (Transform)hijos.Current;
				hijoActual.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}

	public virtual void Main()
	{
	}
}
