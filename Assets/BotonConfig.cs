/*
 * Menu button that, when selected and no exit is pending, switches to submenu 1 and calls
 * Broadcast(true) on the GUI camera's BroadcastGUI3D; it is shown on layer 11 only in submenu 0.
 */
using UnityEngine;

[System.Serializable]
public class BotonConfig : MonoBehaviour
{

    public BotonConfig () {
    }
    
    public void Start () {
        
    }
    
    public void Selected () {
        if(MenuScript.deseaSalir==false)
        { 
            MenuScript.submenu = 1;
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
