/*
 * Seven level-select buttons, for levels 3 through 9, built the same way and differing only in the
 * level number, the child name they look up and the completion flags they read. Start caches the
 * TextMesh of the child named after the level. Selected stores the level in
 * MenuScript.level_select and asks the BroadcastGUI3D component on the CameraGUI3D object to
 * broadcast, unless the menu is in its exit state. CambioEstadoBoton reads MenuScript.submenu to
 * show or hide the button and its children, and when shown it tints the label from the
 * Opciones_Juego completion flags and whether a rewarded ad is ready. Start must run before
 * CambioEstadoBoton, which uses the cached label.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine.Advertisements;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BotonNivel3 : MonoBehaviour
{
	/// <summary>
	/// Label of the child named "3"; assigned only in Start and recolored in CambioEstadoBoton.
	/// </summary>
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Transform.Find with a plain name searches direct children only and returns null when
		// none matches, so the button needs a child named "3" carrying a TextMesh or this line
		// throws.
		hijo = (TextMesh) this.transform.Find("3").GetComponent(typeof(TextMesh));
	}
	
	/// <summary>
	/// The GUI camera is found by name: Camera.current is only set during camera rendering
	/// callbacks, and this runs from a touch in Update.
	/// </summary>
	public virtual void  Selected()
	{
		// While deseaSalir is true, taps are ignored: no level is stored and nothing is broadcast.
		if (!MenuScript.deseaSalir)
		{
			// The level is stored before the broadcast, so the value is already set when Broadcast
			// runs.
			MenuScript.level_select = 3;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	/// <summary>
	/// Syncs the button with the menu page: submenu 1 shows it and its children, and any other
	/// value hides them all and takes them off raycasts.
	/// </summary>
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			// The root gets layer 11 by number, while the loop below sets each child's layer by
			// the name "GUI3D".
			gameObject.layer = 11;
			// Label rule: white once level 2 is complete (any nonzero flag), green if level 2 is
			// not complete but level 1 is (flag exactly 1) and a rewarded video is ready,
			// otherwise grey.
			if (Opciones_Juego.nivel2_completo == 0)
			{
				hijo.color = Color.grey;
				// Example: nivel2_completo 0, nivel1_completo 1 and
				// Advertisement.IsReady("rewardedVideo") true give green; with no ad ready the
				// label stays grey.
				if (Opciones_Juego.nivel1_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			// Enumerating a Transform yields only its direct children, the label child included.
			// Each child needs a Renderer, because GetComponent returns null otherwise and setting
			// enabled then throws.
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			// Layer 2 is Unity's built-in Ignore Raycast layer, so the hidden root, like its
			// children set by name below, stops receiving raycast hits.
			gameObject.layer = 2;
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}

[Serializable]
public class BotonNivel4 : MonoBehaviour
{
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Needs a direct child named "4" with a TextMesh, read later by CambioEstadoBoton.
		hijo = (TextMesh) this.transform.Find("4").GetComponent(typeof(TextMesh));
	}
	
	public virtual void  Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			// Selecting this button stores level 4 before broadcasting.
			MenuScript.level_select = 4;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			gameObject.layer = 11;
			// Same rule shifted by one: white when nivel3_completo is nonzero, green when it is 0
			// but nivel2_completo is 1 and a rewarded video is ready, otherwise grey.
			if (Opciones_Juego.nivel3_completo == 0)
			{
				hijo.color = Color.grey;
				if (Opciones_Juego.nivel2_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			// Shows every direct child and moves it to the GUI3D layer; each child must have a
			// Renderer.
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			// Hidden root and children leave raycasts, so a hidden button cannot be tapped.
			gameObject.layer = 2;
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}

[Serializable]
public class BotonNivel5 : MonoBehaviour
{
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Needs a direct child named "5" with a TextMesh.
		hijo = (TextMesh) this.transform.Find("5").GetComponent(typeof(TextMesh));
	}
	
	public virtual void  Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			MenuScript.level_select = 5;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			gameObject.layer = 11;
			// Example: nivel4_completo 0 and nivel3_completo 1 give green if a rewarded video is
			// ready and grey if not; nivel4_completo 1 gives white whatever the other flag is.
			if (Opciones_Juego.nivel4_completo == 0)
			{
				hijo.color = Color.grey;
				if (Opciones_Juego.nivel3_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			// Children are shown and put on the GUI3D layer by name, while the root keeps layer
			// 11.
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}

[Serializable]
public class BotonNivel6 : MonoBehaviour
{
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Needs a direct child named "6" with a TextMesh.
		hijo = (TextMesh) this.transform.Find("6").GetComponent(typeof(TextMesh));
	}
	
	public virtual void  Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			MenuScript.level_select = 6;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			gameObject.layer = 11;
			// White when nivel5_completo is nonzero; otherwise green only if nivel4_completo is
			// exactly 1 and a rewarded video is ready, else grey.
			if (Opciones_Juego.nivel5_completo == 0)
			{
				hijo.color = Color.grey;
				if (Opciones_Juego.nivel4_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			// Layer 2 matches the Ignore Raycast layer that the loop below assigns to each child
			// by name.
			gameObject.layer = 2;
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}

[Serializable]
public class BotonNivel7 : MonoBehaviour
{
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Needs a direct child named "7" with a TextMesh.
		hijo = (TextMesh) this.transform.Find("7").GetComponent(typeof(TextMesh));
	}
	
	public virtual void  Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			MenuScript.level_select = 7;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			gameObject.layer = 11;
			// White when nivel6_completo is nonzero; otherwise green only if nivel5_completo is
			// exactly 1 and a rewarded video is ready, else grey.
			if (Opciones_Juego.nivel6_completo == 0)
			{
				hijo.color = Color.grey;
				if (Opciones_Juego.nivel5_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			// Direct children only; deeper descendants keep their layer and renderer state.
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}

[Serializable]
public class BotonNivel8 : MonoBehaviour
{
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Needs a direct child named "8" with a TextMesh.
		hijo = (TextMesh) this.transform.Find("8").GetComponent(typeof(TextMesh));
	}
	
	public virtual void  Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			// Selecting this button stores level 8 before broadcasting.
			MenuScript.level_select = 8;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			gameObject.layer = 11;
			// White when nivel7_completo is nonzero; otherwise green only if nivel6_completo is
			// exactly 1 and a rewarded video is ready, else grey.
			if (Opciones_Juego.nivel7_completo == 0)
			{
				hijo.color = Color.grey;
				if (Opciones_Juego.nivel6_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			// Any submenu other than 1 hides this button and its children.
			this.GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}

[Serializable]
public class BotonNivel9 : MonoBehaviour
{
	private TextMesh hijo;
	
	public virtual void  Start()
	{
		// Needs a direct child named "9" with a TextMesh.
		hijo = (TextMesh) this.transform.Find("9").GetComponent(typeof(TextMesh));
	}
	
	public virtual void  Selected()
	{
		if (!MenuScript.deseaSalir)
		{
			MenuScript.level_select = 9;
			((BroadcastGUI3D) UnityEngine.GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		}
	}
	
	public virtual void  CambioEstadoBoton()
	{
		if (MenuScript.submenu == 1)
		{
			this.GetComponent<Renderer>().enabled = true;
			gameObject.layer = 11;
			// White when nivel8_completo is nonzero; otherwise green only if nivel7_completo is
			// exactly 1 and a rewarded video is ready, else grey. Example: flags 0 and 1 with an
			// ad ready give green.
			if (Opciones_Juego.nivel8_completo == 0)
			{
				hijo.color = Color.grey;
				if (Opciones_Juego.nivel7_completo == 1 && Advertisement.IsReady("rewardedVideo"))
				{
					hijo.color = Color.green;
				}
			}
			else
			{
				hijo.color = Color.white;
			}
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("GUI3D");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = true;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
		else
		{
			this.GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
			// Each direct child is hidden and moved to the Ignore Raycast layer, as in the other
			// buttons.
			System.Collections.IEnumerator hijos = UnityRuntimeServices.GetEnumerator(transform);
			while (hijos.MoveNext() )
			{
				Transform hijoActual = (Transform) hijos.Current;
				hijoActual.gameObject.layer = UnityEngine.LayerMask.NameToLayer("Ignore Raycast");
				UnityRuntimeServices.Update(hijos, hijoActual);
				hijoActual.gameObject.GetComponent<Renderer>().enabled = false;
				UnityRuntimeServices.Update(hijos, hijoActual);
			}
		}
	}
}
