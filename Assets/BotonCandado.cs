/*
 * Shows or hides its object for the level picked in the level submenu. For level N the object is
 * visible while level N-1's nivelX_completo flag is 0, and hidden otherwise. It is always hidden
 * for level 1 and outside submenu 1. Visible means renderer on and layer 11; hidden means renderer
 * off and layer 2, Unity's built-in Ignore Raycast layer, so raycasts pass through the hidden
 * object.
 */
using UnityEngine;

[System.Serializable]
public class BotonCandado : MonoBehaviour
{

    public BotonCandado () {
    }
    
    public void Start () {
        
    }
    
    public void CambioEstadoBoton () {
        // The method reads only the static MenuScript.submenu, MenuScript.level_select and
        // Opciones_Juego flags, so it must be called again after any of them changes for the
        // object to follow.
        if(MenuScript.submenu == 1){
            
            // Level 1 checks no flag; the object is simply hidden.
            if(MenuScript.level_select == 1){
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }       
            
            // Level 2 depends on nivel1_completo: 0 shows the object, and any other value, such as
            // 1, hides it.
            if(MenuScript.level_select == 2){
                if(Opciones_Juego.nivel1_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Selecting level 3 with nivel2_completo at 0 shows the object on layer 11; a nonzero
            // flag hides it on layer 2.
            if(MenuScript.level_select == 3){
                if(Opciones_Juego.nivel2_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 4 looks one index back, at nivel3_completo, the same offset that every branch
            // keeps.
            if(MenuScript.level_select == 4){
                if(Opciones_Juego.nivel3_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 5: a zero nivel4_completo turns the renderer on, and any nonzero value turns
            // it off.
            if(MenuScript.level_select == 5){
                if(Opciones_Juego.nivel4_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 6 with nivel5_completo still 0 stays visible on layer 11.
            if(MenuScript.level_select == 6){
                if(Opciones_Juego.nivel5_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 7 is governed by nivel6_completo, not nivel7_completo; the lag of one index
            // holds throughout.
            if(MenuScript.level_select == 7){
                if(Opciones_Juego.nivel6_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            
            
            // Level 8 checks nivel7_completo; only exactly 0 counts as the showing case, so a
            // negative value also hides the object.
            if(MenuScript.level_select == 8){
                if(Opciones_Juego.nivel7_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 9 reads nivel8_completo in the same show-on-zero pattern.
            if(MenuScript.level_select == 9){
                if(Opciones_Juego.nivel8_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 10 reads nivel9_completo, so with nivel9_completo at 1 the object is hidden
            // when level 10 is picked.
            if(MenuScript.level_select == 10){
                if(Opciones_Juego.nivel9_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 11 pairs with nivel10_completo; a change to level_select alone makes the next
            // call test a different flag.
            if(MenuScript.level_select == 11){
                if(Opciones_Juego.nivel10_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            
            // Level 12 reads nivel11_completo.
            if(MenuScript.level_select == 12){
                if(Opciones_Juego.nivel11_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 13 reads nivel12_completo.
            if(MenuScript.level_select == 13){
                if(Opciones_Juego.nivel12_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 14 reads nivel13_completo.
            if(MenuScript.level_select == 14){
                if(Opciones_Juego.nivel13_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            
            // Level 15 reads nivel14_completo.
            if(MenuScript.level_select == 15){
                if(Opciones_Juego.nivel14_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 16 reads nivel15_completo.
            if(MenuScript.level_select == 16){
                if(Opciones_Juego.nivel15_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 17 reads nivel16_completo.
            if(MenuScript.level_select == 17){
                if(Opciones_Juego.nivel16_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
            
            // Level 18, the last branch, reads nivel17_completo. A level_select outside 1 to 18
            // matches no branch and leaves the object as the previous call set it.
            if(MenuScript.level_select == 18){
                if(Opciones_Juego.nivel17_completo==0){
                    GetComponent<Renderer>().enabled = true;
                    gameObject.layer = 11;
                }
                else{
                    GetComponent<Renderer>().enabled = false;
                    gameObject.layer = 2;
                }
                    
            }
        }
        else{
            // Outside submenu 1 the object is hidden on layer 2, whatever level_select or any flag
            // holds.
            GetComponent<Renderer>().enabled = false;
            gameObject.layer=2;
        }
    }
    
}
