/*
 * Runs the next-level button, which becomes visible three seconds after a level finishes. On
 * selection it clears the end-of-level effects, fires a video ad and loads the following scene in
 * the _Escena1 to _Escena18 chain. From the last scene it loads the _Menu scene instead, setting
 * MenuScript.level_select and submenu for the menu. Visibility follows Opciones_Juego.estado_juego
 * each time CambioEstadoBoton is broadcast.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonSiguiente : MonoBehaviour{
	
	private Animator animator;
	ParticleSystem particulas1;
	ParticleSystem particulas2;
	
	public TimerAnuncios dispararAnuncioNormal;
	
	public virtual void  Awake (){
		// Objects with exactly these names must exist in the scene when Awake runs.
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
			Opciones_Juego.estado_juego = "Inicio";
			// Each check maps the current scene name to the next one, for example _Escena7 loads
			// _Escena8. _Escena18 has no entry here and is handled further down.
			if (Application.loadedLevelName == "_Escena1") Application.LoadLevel("_Escena2");	
			if (Application.loadedLevelName == "_Escena2") Application.LoadLevel("_Escena3");	
			if (Application.loadedLevelName == "_Escena3") Application.LoadLevel("_Escena4");	
			if (Application.loadedLevelName == "_Escena4") Application.LoadLevel("_Escena5");	
			if (Application.loadedLevelName == "_Escena5") Application.LoadLevel("_Escena6");	
			if (Application.loadedLevelName == "_Escena6") Application.LoadLevel("_Escena7");	
			if (Application.loadedLevelName == "_Escena7") Application.LoadLevel("_Escena8");	
			if (Application.loadedLevelName == "_Escena8") Application.LoadLevel("_Escena9");	
			if (Application.loadedLevelName == "_Escena9") Application.LoadLevel("_Escena10");	
			if (Application.loadedLevelName == "_Escena10") Application.LoadLevel("_Escena11");	
			if (Application.loadedLevelName == "_Escena11") Application.LoadLevel("_Escena12");	
			if (Application.loadedLevelName == "_Escena12") Application.LoadLevel("_Escena13");	
			if (Application.loadedLevelName == "_Escena13") Application.LoadLevel("_Escena14");	
			if (Application.loadedLevelName == "_Escena14") Application.LoadLevel("_Escena15");	
			if (Application.loadedLevelName == "_Escena15") Application.LoadLevel("_Escena16");	
			if (Application.loadedLevelName == "_Escena16") Application.LoadLevel("_Escena17");	
			if (Application.loadedLevelName == "_Escena17") Application.LoadLevel("_Escena18");	
			// The selected level goes up by one for every scene, including _Escena18, whose branch
			// then overwrites it.
			MenuScript.level_select+=1;
			if (Application.loadedLevelName == "_Escena18")	{
				// Inside this branch the loaded scene is _Escena18, so only the last of these
				// checks matches and level_select ends at 18.
				if (Application.loadedLevelName == "_Escena1") MenuScript.level_select = 1;	
				if (Application.loadedLevelName == "_Escena2") MenuScript.level_select = 2;	
				if (Application.loadedLevelName == "_Escena3") MenuScript.level_select = 3;	
				if (Application.loadedLevelName == "_Escena4") MenuScript.level_select = 4;	
				if (Application.loadedLevelName == "_Escena5") MenuScript.level_select = 5;	
				if (Application.loadedLevelName == "_Escena6") MenuScript.level_select = 6;	
				if (Application.loadedLevelName == "_Escena7") MenuScript.level_select = 7;	
				if (Application.loadedLevelName == "_Escena8") MenuScript.level_select = 8;	
				if (Application.loadedLevelName == "_Escena9") MenuScript.level_select = 9;	
				if (Application.loadedLevelName == "_Escena10") MenuScript.level_select = 10;
				if (Application.loadedLevelName == "_Escena11") MenuScript.level_select = 11;	
				if (Application.loadedLevelName == "_Escena12") MenuScript.level_select = 12;
				if (Application.loadedLevelName == "_Escena13") MenuScript.level_select = 13;	
				if (Application.loadedLevelName == "_Escena14") MenuScript.level_select = 14;	
				if (Application.loadedLevelName == "_Escena15") MenuScript.level_select = 15;	
				if (Application.loadedLevelName == "_Escena16") MenuScript.level_select = 16;	
				if (Application.loadedLevelName == "_Escena17") MenuScript.level_select = 17;	
				if (Application.loadedLevelName == "_Escena18") MenuScript.level_select = 18;									
				// After the final level the menu scene is loaded, with submenu set to 1 and the
				// state set to Inicio.
				Application.LoadLevel("_Menu");
				Opciones_Juego.estado_juego = "Inicio";
				MenuScript.submenu = 1;
			}
			((BroadcastGUI3D)GameObject.Find("CameraGUI3D").GetComponent( typeof(BroadcastGUI3D) )).Broadcast(true);
		}
		
	}
	
	public virtual IEnumerator  CambioEstadoBoton (){
		if (Opciones_Juego.estado_juego == "Fin")
		{
			yield return new WaitForSeconds(3);
			// The state is checked again after the wait, so the button only appears if the level
			// is still in the Fin state.
			if (Opciones_Juego.estado_juego == "Fin")
			{
				GetComponent<Renderer>().enabled = true;
				gameObject.layer = 11;
			}
		}
		else
		{
			// Layer 2 is Unity's built-in Ignore Raycast layer. Hiding pairs it with a disabled
			// renderer, and showing pairs layer 11 with an enabled renderer.
			GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
		}
	}
	public virtual void  Main (){}
}
