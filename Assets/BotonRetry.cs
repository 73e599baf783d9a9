/*
 * Runs the retry button shown when a level ends. It hides or shows itself from the shared game
 * state each time CambioEstadoBoton is broadcast. When selected, it clears the end-of-level
 * effects and reloads the current level scene. Awake caches an animator and two particle systems,
 * looked up by object name, which Selected later stops. State is shared through static fields of
 * Opciones_Juego and MenuScript.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonRetry : MonoBehaviour{
	
	private Animator animator;
	ParticleSystem particulas1;
	ParticleSystem particulas2;
	
	public TimerAnuncios dispararAnuncioNormal;

	public virtual void  Awake (){
		// Find matches scene objects by name, so objects named TiempoRecord, EstrellasParticulas
		// and EstrellasParticulas2 must exist when Awake runs, or the lookup yields null and
		// GetComponent throws.
		animator = (Animator)GameObject.Find("TiempoRecord").GetComponent("Animator");
		particulas1 = (ParticleSystem)GameObject.Find("EstrellasParticulas").GetComponent("ParticleSystem");
		particulas2 = (ParticleSystem)GameObject.Find("EstrellasParticulas2").GetComponent("ParticleSystem");
	}
	public virtual void  Start (){
		
	}
	public virtual void  Selected ()
	{
		
		
		if (MenuScript.deseaSalir == false)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			animator.SetBool("newRecord", false);
			particulas1.Stop();
			particulas2.Stop();
			dispararAnuncioNormal.DispararAnuncioVideo();
			// The state becomes Inicio before the broadcast at the end of this block, so that
			// broadcast pass sees Inicio and hides this button.
			Opciones_Juego.estado_juego = "Inicio";
			// Each check reloads the scene that is already loaded, for example _Escena4 reloads
			// _Escena4; a scene with any other name is not reloaded.
			if (Application.loadedLevelName == "_Escena1") Application.LoadLevel("_Escena1");	
			if (Application.loadedLevelName == "_Escena2") Application.LoadLevel("_Escena2");	
			if (Application.loadedLevelName == "_Escena3") Application.LoadLevel("_Escena3");	
			if (Application.loadedLevelName == "_Escena4") Application.LoadLevel("_Escena4");	
			if (Application.loadedLevelName == "_Escena5") Application.LoadLevel("_Escena5");	
			if (Application.loadedLevelName == "_Escena6") Application.LoadLevel("_Escena6");	
			if (Application.loadedLevelName == "_Escena7") Application.LoadLevel("_Escena7");	
			if (Application.loadedLevelName == "_Escena8") Application.LoadLevel("_Escena8");	
			if (Application.loadedLevelName == "_Escena9") Application.LoadLevel("_Escena9");	
			if (Application.loadedLevelName == "_Escena10") Application.LoadLevel("_Escena10");	
			if (Application.loadedLevelName == "_Escena11") Application.LoadLevel("_Escena11");	
			if (Application.loadedLevelName == "_Escena12") Application.LoadLevel("_Escena12");	
			if (Application.loadedLevelName == "_Escena13") Application.LoadLevel("_Escena13");	
			if (Application.loadedLevelName == "_Escena14") Application.LoadLevel("_Escena14");	
			if (Application.loadedLevelName == "_Escena15") Application.LoadLevel("_Escena15");	
			if (Application.loadedLevelName == "_Escena16") Application.LoadLevel("_Escena16");	
			if (Application.loadedLevelName == "_Escena17") Application.LoadLevel("_Escena17");	
			if (Application.loadedLevelName == "_Escena18") Application.LoadLevel("_Escena18");	
			((BroadcastGUI3D)GameObject.Find("CameraGUI3D").GetComponent( typeof(BroadcastGUI3D) )).Broadcast(true);
		}
		
	}
	public virtual IEnumerator  CambioEstadoBoton (){
		if (Opciones_Juego.estado_juego == "Fin" || Opciones_Juego.estado_juego == "Fail")
		{
			// The state is read again after the three-second wait. If it switched to Inicio in the
			// meantime, the renderer, layer and position are left untouched.
			yield return new WaitForSeconds(3);
			if (Opciones_Juego.estado_juego != "Inicio")
			{
				GetComponent<Renderer>().enabled = true;
				gameObject.layer = 11;
			}
			if (Opciones_Juego.estado_juego == "Fail")
			{
				// The button is placed at a different x in the Fail case (1.17) than in the Fin
				// case (0.25), keeping its y and z.
				Vector3 posicion = transform.localPosition;
				posicion.x = 1.17f;
				transform.localPosition = posicion;
			}
			if (Opciones_Juego.estado_juego == "Fin")
			{
				Vector3 posicion = transform.localPosition;
				posicion.x = 0.25f;
				transform.localPosition = posicion;
			}
			
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
		}
	}
	public virtual void  Main (){}
}
