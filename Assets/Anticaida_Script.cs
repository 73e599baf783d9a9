/*
 * Trigger that fails the run when any collider enters it. It sets the shared estado_juego to
 * "Fail" unless the level is already "Fin", and calls Broadcast(false) on the GUI camera's
 * BroadcastGUI3D. Update then stops the fail sound about four seconds later.
 */
using UnityEngine;

[System.Serializable]
public class Anticaida_Script : MonoBehaviour
{

    public Collider other;
    
    public float contador_musica;

    public int activar_musica;

    [System.NonSerialized]
    public static Camera  camaraGUItemporal;
    
    public Anticaida_Script () {
    }
    
    public void Start () {
        camaraGUItemporal = GameObject.Find("CameraGUI3D").GetComponent<Camera>();
    }
    
    public void OnTriggerEnter (Collider other) {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        activar_musica = 1;

        // The sound plays only while the state is "Inicio", so a second entry after the state has
        // become "Fail" stays silent.
        if(Opciones_Juego.estado_juego == "Inicio"){
            
            GameObject.Find("SonidoFail").GetComponent<AudioSource>().volume=0.4f;
            GameObject.Find("SonidoFail").GetComponent<AudioSource>().Play();
        }
        if(Opciones_Juego.estado_juego != "Fin"){
            Opciones_Juego.estado_juego = "Fail";
            camaraGUItemporal.GetComponent<BroadcastGUI3D>().Broadcast(false);
        }
    }
    
    public void Update () {
        if(activar_musica == 1){
            if(contador_musica<4)
                contador_musica += 1 * Time.deltaTime;
            else
                GameObject.Find("SonidoFail").GetComponent<AudioSource>().Stop();        
        }
        
    }
    
}
