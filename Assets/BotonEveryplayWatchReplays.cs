/*
 * Button shown on layer 11 only in submenu 0. Selecting it, unless an exit is pending, just calls
 * Broadcast(true) on the GUI camera's BroadcastGUI3D and changes no menu state itself.
 */
using UnityEngine;

[System.Serializable]
public class BotonEveryplayWatchReplays : MonoBehaviour
{

    public BotonEveryplayWatchReplays () {
    }
    
    public void Start () {
        
    }
    
    public void Selected () {
       if(MenuScript.deseaSalir==false)
            {
                GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);
            }
    }
    
    public void CambioEstadoBoton () {
        if(MenuScript.submenu == 0){
            GetComponent<Renderer>().enabled = true;
            gameObject.layer = 11;
        }
        else{
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;
        }
    }
    
}
