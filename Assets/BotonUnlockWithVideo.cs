/*
 * Lets the player unlock a level by watching a rewarded video ad. Selected asks the UsarAnuncios
 * reference to show the rewarded ad. When the static flag UsarAnuncios.anuncioRecompensaVisto
 * becomes true, the next Update marks the level before the selected one as complete, in both
 * Opciones_Juego and PlayerPrefs, and plays a sound and a particle effect. CambioEstadoBoton sets
 * visibility from the selected level, the completion flags of the two preceding levels and whether
 * the rewardedVideo placement is ready. After an unlock, a silent broadcast reruns that visibility
 * check.
 */
using UnityEngine;

using UnityEngine.Advertisements;
using System;

[System.Serializable]
public class BotonUnlockWithVideo : MonoBehaviour{
	/// <summary>
	/// Selected calls VerAnuncioReward on this reference, so it must be set before the button is
	/// used.
	/// </summary>
	public UsarAnuncios dispararAnuncioReward;
	public UsarAnuncios anuncioVisto;
	ParticleSystem particulasLevelUnlock;
	public virtual void  Awake (){
		// Particles played when a reward is granted; an object named EstrellasParticulasDesbloqueo
		// must exist when Awake runs.
		particulasLevelUnlock = (ParticleSystem)GameObject.Find("EstrellasParticulasDesbloqueo").GetComponent("ParticleSystem");	
	}
	public virtual void  Start (){
	
	}
	
	public virtual void Update ()
	{
		// The flag is static and shared, so any code that sets it triggers this branch on the next
		// frame this component updates.
		if (UsarAnuncios.anuncioRecompensaVisto == true)
		{
			// Needs an AudioSource on this object; its current clip is played as the unlock sound.
			GetComponent<AudioSource>().Play();	
			particulasLevelUnlock.Play();
			// Unlocking is offset by one: level_select n marks level n-1 as complete. For example,
			// level_select 5 sets nivel4_completo to 1 and stores 1 under the PlayerPrefs key
			// Nivel4. A level_select of 1, or outside 2 to 18, changes no flag, though the sound
			// and particles still play.
			if (MenuScript.level_select == 2){
				Opciones_Juego.nivel1_completo = 1;
				PlayerPrefs.SetInt("Nivel1", 1);
			}
			if (MenuScript.level_select == 3){
				Opciones_Juego.nivel2_completo = 1;
				PlayerPrefs.SetInt("Nivel2", 1);
			}
			if (MenuScript.level_select == 4){
				Opciones_Juego.nivel3_completo = 1;
				PlayerPrefs.SetInt("Nivel3", 1);
			}
			if (MenuScript.level_select == 5){
				Opciones_Juego.nivel4_completo = 1;
				PlayerPrefs.SetInt("Nivel4", 1);
			}
			if (MenuScript.level_select == 6){
				Opciones_Juego.nivel5_completo = 1;
				PlayerPrefs.SetInt("Nivel5", 1);
			}
			if (MenuScript.level_select == 7){
				Opciones_Juego.nivel6_completo = 1;
				PlayerPrefs.SetInt("Nivel6", 1);
			}
			if (MenuScript.level_select == 8){
				Opciones_Juego.nivel7_completo = 1;
				PlayerPrefs.SetInt("Nivel7", 1);
			}
			if (MenuScript.level_select == 9){
				Opciones_Juego.nivel8_completo = 1;
				PlayerPrefs.SetInt("Nivel8", 1);
			}
			if (MenuScript.level_select == 10){
				Opciones_Juego.nivel9_completo = 1;
				PlayerPrefs.SetInt("Nivel9", 1);
			}
			if (MenuScript.level_select == 11){
				Opciones_Juego.nivel10_completo = 1;
				PlayerPrefs.SetInt("Nivel10", 1);
			}
			if (MenuScript.level_select == 12){
				Opciones_Juego.nivel11_completo = 1;
				PlayerPrefs.SetInt("Nivel11", 1);
			}
			if (MenuScript.level_select == 13){
				Opciones_Juego.nivel12_completo = 1;
				PlayerPrefs.SetInt("Nivel12", 1);
			}
			if (MenuScript.level_select == 14){
				Opciones_Juego.nivel13_completo = 1;
				PlayerPrefs.SetInt("Nivel13", 1);
			}
			if (MenuScript.level_select == 15){
				Opciones_Juego.nivel14_completo = 1;
				PlayerPrefs.SetInt("Nivel14", 1);
			}
			if (MenuScript.level_select == 16){
				Opciones_Juego.nivel15_completo = 1;
				PlayerPrefs.SetInt("Nivel15", 1);
			}
			if (MenuScript.level_select == 17){
				Opciones_Juego.nivel16_completo = 1;
				PlayerPrefs.SetInt("Nivel16", 1);
			}
			if (MenuScript.level_select == 18){
				Opciones_Juego.nivel17_completo = 1;
				PlayerPrefs.SetInt("Nivel17", 1);
			}
        		((BroadcastGUI3D)GameObject.Find("CameraGUI3D").GetComponent( typeof(BroadcastGUI3D) )).Broadcast(false);
		}
        			// The flag is reset every frame whether or not the branch ran, so one raised
        			// flag produces exactly one unlock pass.
        			UsarAnuncios.anuncioRecompensaVisto = false;
        		
   	 }	
   	 	public virtual void  Selected ()
	{
		
		if (MenuScript.deseaSalir == false)
		{
			// The unlock does not happen here but in Update, once the shared reward flag is
			// raised.
			dispararAnuncioReward.VerAnuncioReward();
        		((BroadcastGUI3D)GameObject.Find("CameraGUI3D").GetComponent( typeof(BroadcastGUI3D) )).Broadcast(true);
		}
		
	}
	public virtual void  CambioEstadoBoton (){
		// Visibility is only worked out in submenu 1; every other submenu hides the button.
		if (MenuScript.submenu == 1)
		{
			// Level 1 never offers an unlock.
			if (MenuScript.level_select == 1)
			{
				GetComponent<Renderer>().enabled = false;
				gameObject.layer = 2;
			}
			
			// For level 2 the else binds to the inner if. The button is hidden once level 1 is
			// complete; otherwise it is shown only if the rewardedVideo placement is ready. If the
			// placement is not ready, the renderer and layer keep whatever they were set to
			// before.
			if (MenuScript.level_select == 2)
				if (Opciones_Juego.nivel1_completo == 1)
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				else if (Advertisement.IsReady("rewardedVideo"))
				{
					GetComponent<Renderer>().enabled = true;
					gameObject.layer = 11;
				}
				
				
			// From level 3 on, level n is offered when level n-1 is not complete but level n-2 is.
			// For example, level_select 3 requires nivel2_completo 0 and nivel1_completo 1. When
			// those hold but the ad is not ready, nothing changes and the button keeps its
			// previous visibility.
			if (MenuScript.level_select == 3)
				if (Opciones_Juego.nivel2_completo == 0 && Opciones_Juego.nivel1_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
			
			// Same rule with every index shifted by one: level 4 needs level 3 incomplete and
			// level 2 complete.
			if (MenuScript.level_select == 4)
				if (Opciones_Juego.nivel3_completo == 0 && Opciones_Juego.nivel2_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
			
			if (MenuScript.level_select == 5)
				if (Opciones_Juego.nivel4_completo == 0 && Opciones_Juego.nivel3_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 6)
				if (Opciones_Juego.nivel5_completo == 0 && Opciones_Juego.nivel4_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 7)
				if (Opciones_Juego.nivel6_completo == 0 && Opciones_Juego.nivel5_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
			
			if (MenuScript.level_select == 8)
				if (Opciones_Juego.nivel7_completo == 0 && Opciones_Juego.nivel6_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 9)
				if (Opciones_Juego.nivel8_completo == 0 && Opciones_Juego.nivel7_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 10)
				if (Opciones_Juego.nivel9_completo == 0 && Opciones_Juego.nivel8_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 11)
				if (Opciones_Juego.nivel10_completo == 0 && Opciones_Juego.nivel9_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 12)
				if (Opciones_Juego.nivel11_completo == 0 && Opciones_Juego.nivel10_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
			
			if (MenuScript.level_select == 13)
				if (Opciones_Juego.nivel12_completo == 0 && Opciones_Juego.nivel11_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 14)
				if (Opciones_Juego.nivel13_completo == 0 && Opciones_Juego.nivel12_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 15)
				if (Opciones_Juego.nivel14_completo == 0 && Opciones_Juego.nivel13_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
			
			if (MenuScript.level_select == 16)
				if (Opciones_Juego.nivel15_completo == 0 && Opciones_Juego.nivel14_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			if (MenuScript.level_select == 17)
				if (Opciones_Juego.nivel16_completo == 0 && Opciones_Juego.nivel15_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
			// Level 18 needs level 17 incomplete and level 16 complete, which matches
			// nivel17_completo, the highest flag Update can set.
			if (MenuScript.level_select == 18)
				if (Opciones_Juego.nivel17_completo == 0 && Opciones_Juego.nivel16_completo == 1)
				{
					if (Advertisement.IsReady("rewardedVideo"))
					{
						GetComponent<Renderer>().enabled = true;
						gameObject.layer = 11;
					}
				}
				else
				{
					GetComponent<Renderer>().enabled = false;
					gameObject.layer = 2;
				}
				
		}
		else
		{
			// Outside submenu 1 the button is hidden and moved to layer 2, Unity's Ignore Raycast
			// layer.
			GetComponent<Renderer>().enabled = false;
			gameObject.layer = 2;
		}
	}
	public virtual void  Main (){}
}
