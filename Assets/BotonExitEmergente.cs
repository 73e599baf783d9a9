/*
 * Second exit button, visible on layer 11 only while MenuScript.deseaSalir is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonExitEmergente : MonoBehaviour
{

    public BotonExitEmergente () {
    }
    
    public void Start () {
        
    }
    
    public void Selected () {
        // The coroutine starts here but only waits, so the Broadcast(true) below runs before the
        // one-second delay ends and Application.Quit is called.
        StartCoroutine(PararGrabacionAntesDeSalir());
        
        GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);
    }
    
    public void CambioEstadoBoton () {
        if(MenuScript.deseaSalir == true){
            GetComponent<Renderer>().enabled = true;
            gameObject.layer = 11;
        }
        else{
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;
        }
    }
    
    public IEnumerator PararGrabacionAntesDeSalir () {
        yield return new WaitForSeconds(1);
        
        Application.Quit();
    }
    
}
