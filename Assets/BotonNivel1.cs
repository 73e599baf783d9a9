/*
 * Level button for submenu 1: selecting it, unless an exit is pending, sets
 * MenuScript.level_select to 1 and calls Broadcast(true). CambioEstadoBoton shows it and its
 * children only in submenu 1.
 */
using UnityEngine;

[System.Serializable]
public class BotonNivel1 : MonoBehaviour
{

    private TextMesh hijo;

    public BotonNivel1 () {
    }
    
    public void Start () {
        
        // Start needs a child named "1" that carries a TextMesh; without it, Find returns null and
        // Start throws.
        hijo = (TextMesh)transform.Find("1").GetComponent(typeof(TextMesh));
    }
    
    public void Selected () {
        if(MenuScript.deseaSalir == false){
            MenuScript.level_select = 1;
            GameObject.Find("CameraGUI3D").GetComponent<BroadcastGUI3D>().Broadcast(true);    
        }
    }


    public void CambioEstadoBoton () {

        
        if(MenuScript.submenu == 1){
            GetComponent<Renderer>().enabled = true;
            gameObject.layer = 11; 

            if(Opciones_Juego.nivel1_completo == 0)
                hijo.color = Color.white;
            else
                hijo.color = Color.white;

                // Each child goes to the "GUI3D" layer and is drawn; a child without a Renderer
                // would throw here.
                foreach (Transform hijoTransform in transform)
                {
                        hijoTransform.gameObject.layer = LayerMask.NameToLayer("GUI3D");
                        hijoTransform.gameObject.GetComponent<Renderer>().enabled = true;
                }
            
        }else{
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;

            // Hidden children go to "Ignore Raycast", matching the parent's layer 2.
            foreach (Transform hijoTransform in transform)
                    {
                            hijoTransform.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
                            hijoTransform.gameObject.GetComponent<Renderer>().enabled = false;
                    }
        }

    }
    
}
