/*
 * Submenu-0 button that opens a fixed URL through Application.OpenURL when selected without a
 * pending exit. CambioEstadoBoton shows or hides it together with every child.
 */
using UnityEngine;

[System.Serializable]
public class BotonMasJuegos : MonoBehaviour
{

    private TextMesh hijo;
    
    public BotonMasJuegos () {
    }
    
    public void Start () {
        hijo = (TextMesh)transform.Find("TextoMasJuegos").GetComponent(typeof(TextMesh));
    }
    
    public void Selected () {
        if(MenuScript.deseaSalir==false)
        {
            Application.OpenURL("market://search?q=pub: studio.example");
        }
        // Unlike most buttons here, Broadcast(true) runs even while an exit is pending.
        GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);
    }
    
    public void CambioEstadoBoton () {
        if(MenuScript.submenu == 0){
            GetComponent<Renderer>().enabled = true;
            gameObject.layer = 11;
            
            // Children move to the named layers "GUI3D" and "Ignore Raycast" while the parent uses
            // the numbers 11 and 2. Every child needs a Renderer, or GetComponent returns null and
            // the renderer line throws.
            foreach (Transform hijoTransform in transform)
            {
                hijoTransform.gameObject.layer = LayerMask.NameToLayer("GUI3D");
                hijoTransform.gameObject.GetComponent<Renderer>().enabled = true;
            }
            
        }
        else{
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;
            
            foreach (Transform hijoTransform in transform)
            {
                hijoTransform.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
                hijoTransform.gameObject.GetComponent<Renderer>().enabled = false;
            }
        }
    }
    
}
