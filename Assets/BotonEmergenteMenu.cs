/*
 * Pop-up button for the end of a run in "Fin" or "Fail". Selecting it clears the record animator
 * flag, stops both particle systems and calls DispararAnuncioVideo. It then maps the current scene
 * to MenuScript.level_select, resets the state to "Inicio" and loads "_Menu" with submenu 1 set.
 * CambioEstadoBoton reveals the button three seconds after the run ends and places it by outcome.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonEmergenteMenu : MonoBehaviour
{

    private Animator animator;

    private ParticleSystem particulas1;

    private ParticleSystem particulas2;
    
    /// <summary>
    /// Must be assigned in the Inspector, because Selected calls it directly.
    /// </summary>
    public TimerAnuncios dispararAnuncioNormal;
    
    public BotonEmergenteMenu () {
        
        
    }

    /// <summary>
    /// Looks objects up by scene name; if any of the three is missing, GameObject.Find returns null
    /// and the GetComponent call throws.
    /// </summary>
    public void Awake()
    {
        animator = (Animator)GameObject.Find("TiempoRecord").GetComponent("Animator");


        particulas1 = (ParticleSystem)GameObject.Find("EstrellasParticulas").GetComponent("ParticleSystem");
        particulas2 = (ParticleSystem)GameObject.Find("EstrellasParticulas2").GetComponent("ParticleSystem");
    }
    
    public void Start () {
        
    }
    
    public void Selected () {
        
        // Ignored while an exit is pending (deseaSalir true).
        if(MenuScript.deseaSalir==false) 
        {
            
            animator.SetBool("newRecord", false);
            particulas1.Stop();
            particulas2.Stop();

            dispararAnuncioNormal.DispararAnuncioVideo();

            // Maps the scene name to a level index, e.g. "_Escena7" gives 7; a scene outside
            // "_Escena1" to "_Escena18" leaves level_select at its previous value.
            if(Application.loadedLevelName == "_Escena1")
                MenuScript.level_select = 1;

            if(Application.loadedLevelName == "_Escena2")
                MenuScript.level_select = 2;

            if(Application.loadedLevelName == "_Escena3")
                MenuScript.level_select = 3;

            if(Application.loadedLevelName == "_Escena4")
                MenuScript.level_select = 4;

            if(Application.loadedLevelName == "_Escena5")
                MenuScript.level_select = 5;

            if(Application.loadedLevelName == "_Escena6")
                MenuScript.level_select = 6;

            if(Application.loadedLevelName == "_Escena7")
                MenuScript.level_select = 7;

            if(Application.loadedLevelName == "_Escena8")
                MenuScript.level_select = 8;

            if(Application.loadedLevelName == "_Escena9")
                MenuScript.level_select = 9;

            if(Application.loadedLevelName == "_Escena10")
                MenuScript.level_select = 10;

            if(Application.loadedLevelName == "_Escena11")
                MenuScript.level_select = 11;

            if(Application.loadedLevelName == "_Escena12")
                MenuScript.level_select = 12;

            if(Application.loadedLevelName == "_Escena13")
                MenuScript.level_select = 13;

            if(Application.loadedLevelName == "_Escena14")
                MenuScript.level_select = 14;


            if(Application.loadedLevelName == "_Escena15")
                MenuScript.level_select = 15;

            if(Application.loadedLevelName == "_Escena16")
                MenuScript.level_select = 16;

            if(Application.loadedLevelName == "_Escena17")
                MenuScript.level_select = 17;

            if(Application.loadedLevelName == "_Escena18")
                MenuScript.level_select = 18;

            // Reset before loading, because estado_juego is static and would otherwise still hold
            // "Fin" or "Fail" in the next scene.
            Opciones_Juego.estado_juego = "Inicio";
            Application.LoadLevel("_Menu");



            // The lines after LoadLevel still run in this frame, before the menu scene loads.
            MenuScript.submenu = 1;
            GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);

        }
    }


  
    
    /// <summary>
    /// An iterator, so its body runs only when driven as a coroutine. The state is tested again
    /// after the three-second wait, so a run that went back to "Inicio" in the meantime does not
    /// reveal the button.
    /// </summary>
    public IEnumerator CambioEstadoBoton () {
        if(Opciones_Juego.estado_juego == "Fin" || Opciones_Juego.estado_juego == "Fail")
        {

            yield return new WaitForSeconds(3); //3 segundos de espera hasta que se vea el Boton Emergente
            
            if(Opciones_Juego.estado_juego != "Inicio")
            {
                GetComponent<Renderer>().enabled = true;
                gameObject.layer = 11;
            }
            // Fail puts the button at local x -0.63 and Fin at -1.55, keeping y and z.
            if (Opciones_Juego.estado_juego == "Fail")
            {
                transform.localPosition = new Vector3(-0.63f, transform.localPosition.y, transform.localPosition.z);
            }
            if (Opciones_Juego.estado_juego == "Fin")
            {
                transform.localPosition = new Vector3(-1.55f, transform.localPosition.y, transform.localPosition.z);
            }
        }
        else
        {
            // Any other state hides the button at once, with no wait.
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;
        }
    }
    
}
