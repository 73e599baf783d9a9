/*
 * Back button for submenu 1. Selecting it returns MenuScript.submenu to 0 and calls
 * Broadcast(true) with no deseaSalir check; it is visible only while submenu is 1.
 */
using UnityEngine;

[System.Serializable]
public class BotonMenu : MonoBehaviour
{

    public BotonMenu () {
    }
    
    public void Awake () {
        
    }
    
    public void Start () {
    }
    
    public void Selected () {
            MenuScript.submenu = 0;
            GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);
    }
    
    public void CambioEstadoBoton () {
        if(MenuScript.submenu == 1){
                GetComponent<Renderer>().enabled = true;
                 gameObject.layer = 11;
        }
        else{
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;
        }
    }
    
}
