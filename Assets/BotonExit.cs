/*
 * Exit button: selecting it sets MenuScript.deseaSalir, which the other buttons check before
 * acting, then calls Broadcast(true). It is visible only in submenu 0.
 */
using UnityEngine;

[System.Serializable]
public class BotonExit : MonoBehaviour
{

    public BotonExit () {
    }
    
    public void Start () {
        
    }
    
    public void Selected () {
        MenuScript.deseaSalir = true;
        GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);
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
