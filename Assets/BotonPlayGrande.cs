/*
 * Large play button of the level screen: its selection loads the scene for the selected level. It
 * is visible and selectable only on submenu 1 and only when the selected level is unlocked. Both
 * methods read MenuScript.level_select. Selected also reads MenuScript.deseaSalir and writes
 * MenuScript.submenu. CambioEstadoBoton reads the Opciones_Juego completion flags and gates level
 * N on the flag of level N-1, with 0 meaning not completed. Selected also disables screen sleep
 * before loading.
 */
using UnityEngine;

[System.Serializable]
public class BotonPlayGrande : MonoBehaviour
{
	public virtual void  Start (){
	
	}
	
	public virtual void  Selected (){
		
		// Presses made while the exit prompt is open are ignored entirely: no sleep change, no
		// load, no submenu change.
		if ( MenuScript.deseaSalir == false)
		{
		
		//Para que el juego no suspenda la ejecucion mientras no se toque nada:
			
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
			
	
		
		// The level number maps directly to the scene name, for example level_select 7 gives
		// "_Escena7". A value outside 1 to 18 loads nothing, but the method still goes on to set
		// submenu 4 and broadcast.
		if (MenuScript.level_select == 1) Application.LoadLevel("_Escena1");
		if (MenuScript.level_select == 2) Application.LoadLevel("_Escena2");
		if (MenuScript.level_select == 3) Application.LoadLevel("_Escena3");
		if (MenuScript.level_select == 4) Application.LoadLevel("_Escena4");
		if (MenuScript.level_select == 5) Application.LoadLevel("_Escena5");
		if (MenuScript.level_select == 6) Application.LoadLevel("_Escena6");
		if (MenuScript.level_select == 7) Application.LoadLevel("_Escena7");
		if (MenuScript.level_select == 8) Application.LoadLevel("_Escena8");
		if (MenuScript.level_select == 9) Application.LoadLevel("_Escena9");
		if (MenuScript.level_select == 10) Application.LoadLevel("_Escena10");
		if (MenuScript.level_select == 11) Application.LoadLevel("_Escena11");
		if (MenuScript.level_select == 12) Application.LoadLevel("_Escena12");
		if (MenuScript.level_select == 13) Application.LoadLevel("_Escena13");
		if (MenuScript.level_select == 14) Application.LoadLevel("_Escena14");
		if (MenuScript.level_select == 15) Application.LoadLevel("_Escena15");
		if (MenuScript.level_select == 16) Application.LoadLevel("_Escena16");
		if (MenuScript.level_select == 17) Application.LoadLevel("_Escena17");
		if (MenuScript.level_select == 18) Application.LoadLevel("_Escena18");
		
		// These statements run in the same call after LoadLevel returns, so the submenu change and
		// broadcast happen whether or not a scene was requested.
		MenuScript.submenu = 4;

		((BroadcastGUI3D) GameObject.Find("CameraGUI3D").GetComponent(typeof(BroadcastGUI3D))).Broadcast(true);
		
		}
	}
	
	/// <summary>
	/// Decides the button's visibility from the current state; unlike the thumbnail button, a
	/// locked level hides the play button instead of greying it.
	/// </summary>
	public virtual void  CambioEstadoBoton (){
		
		if ((MenuScript.submenu == 1))
		{
		
		 // Level 1 is always playable, so no completion flag is checked.
		 if (MenuScript.level_select == 1)
		 {
		 GetComponent<Renderer>().enabled = true;
	     gameObject.layer = 11;
		 }
	     
		 if ((MenuScript.level_select == 2))
		 {
			// Example: level_select 2 with nivel1_completo 0 hides the button and moves it to
			// layer 2; any nonzero value shows it on layer 11.
			if ((Opciones_Juego.nivel1_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 3))
		 {
			if ((Opciones_Juego.nivel2_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 4))
		 {
			if ((Opciones_Juego.nivel3_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 5))
		 {
			if ((Opciones_Juego.nivel4_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
		 if ((MenuScript.level_select == 6))
		 {
			if ((Opciones_Juego.nivel5_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 7))
		 {
			if ((Opciones_Juego.nivel6_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 8))
		 {
			if ((Opciones_Juego.nivel7_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 9))
		 {
			if ((Opciones_Juego.nivel8_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 10))
		 {
			if ((Opciones_Juego.nivel9_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 11))
		 {
			if ((Opciones_Juego.nivel10_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 12))
		 {
			if ((Opciones_Juego.nivel11_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 13))
		 {
			if ((Opciones_Juego.nivel12_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
	     if ((MenuScript.level_select == 14))
		 {
			if ((Opciones_Juego.nivel13_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
        if ((MenuScript.level_select == 15))
		 {
			if ((Opciones_Juego.nivel14_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
         if ((MenuScript.level_select == 16))
		 {
			if ((Opciones_Juego.nivel15_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
         if ((MenuScript.level_select == 17))
		 {
			if ((Opciones_Juego.nivel16_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		  	
         // Level 18 is the last case; in submenu 1 any level_select outside 1 to 18 matches no
         // block and keeps whatever visibility the button already had.
         if ((MenuScript.level_select == 18))
		 {
			if ((Opciones_Juego.nivel17_completo == 0))
			{
			 GetComponent<Renderer>().enabled = false;
			 gameObject.layer = 2;
			}
			
			else
			{
			 GetComponent<Renderer>().enabled = true;
		     gameObject.layer = 11;	
			}
		 
		 }
		 
		}
		else
		
		{
		
		 // Outside submenu 1 the button is always hidden and moved to layer 2 so it cannot be
		 // chosen.
		 GetComponent<Renderer>().enabled = false;
	     gameObject.layer = 2;
		
		}
		
	}
}
