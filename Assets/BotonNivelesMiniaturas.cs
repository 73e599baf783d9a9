/*
 * Shows a level's thumbnail on a menu button while the menu is on submenu 1, and hides the button
 * otherwise. CambioEstadoBoton only reads shared static state. MenuScript.level_select picks which
 * of the eighteen textures goes on the first material. MenuScript.submenu decides whether the
 * button is shown at all. Opciones_Juego's nivelN_completo flags decide whether the thumbnail is
 * dimmed to grey because the level before it is not yet completed. Start is empty, so nothing is
 * set up until CambioEstadoBoton is called.
 */
using UnityEngine;

[System.Serializable]
public class BotonNivelesMiniaturas : MonoBehaviour
{
//	Estas son las texturas de las miniaturas de los niveles, las seleccionais
// en el inspector.
	
	public Texture2D miniatura1;
	/// <summary>
	/// Each miniaturaN is shown only when level_select equals N; an unassigned slot puts a null
	/// texture on the material when its level is selected.
	/// </summary>
	public Texture2D miniatura2;
	public Texture2D miniatura3;
	public Texture2D miniatura4;
	public Texture2D miniatura5;
	public Texture2D miniatura6;
	public Texture2D miniatura7;
	public Texture2D miniatura8;
	public Texture2D miniatura9;
	public Texture2D miniatura10;
	public Texture2D miniatura11;
	public Texture2D miniatura12;
	public Texture2D miniatura13;
	public Texture2D miniatura14;
	public Texture2D miniatura15;
	public Texture2D miniatura16;
	public Texture2D miniatura17;
	public Texture2D miniatura18;
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	/// <summary>
	/// Reapplies visibility, texture and tint from the current static state on every call, so it
	/// can be called repeatedly after any menu change without drifting.
	/// </summary>
	public virtual void  CambioEstadoBoton (){

//		Esto selecciona la textura de miniatura en el boton. 
//		Si no esta disponible el nivel, la pone en gris.

//		Pero antes hay que ver si el menu esta activado:
//		Dos efectos:
//		Modifica la textura y modifica el color.
	
		if (MenuScript.submenu == 1)
		{
	
		 // Layer 11 is the layer the button uses while it can be chosen; the else branch moves it
		 // to layer 2, Unity's built-in Ignore Raycast layer.
		 GetComponent<Renderer>().enabled = true;
	     gameObject.layer = 11;
	     
		 // Level 1 has no earlier level to check, so its thumbnail is never greyed.
		 if (MenuScript.level_select == 1)
		 {	
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura1;
		 // The 0.8 light-grey tint is written first and then overwritten by Color.gray in the
		 // locked case, so the two steps must stay in this order.
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
		 }
		 // These are separate ifs rather than else-ifs, but the values are distinct, so at most
		 // one block runs; any level_select outside 1 to 18 leaves the previous texture and tint
		 // in place while the renderer is still enabled.
		 if ((MenuScript.level_select == 2))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura2;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			// Each level is gated by the completion flag of the level before it, and only the
			// value 0 counts as not completed. For example, with level_select 2 and
			// nivel1_completo 0, the tint ends as Color.gray (0.5, 0.5, 0.5, 1) instead of 0.8.
			if ((Opciones_Juego.nivel1_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 3))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura3;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel2_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 4))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura4;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel3_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 5))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura5;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel4_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 6))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura6;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel5_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 7))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura7;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel6_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 8))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura8;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel7_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 9))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura9;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel8_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 10))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura10;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel9_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 11))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura11;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel10_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 12))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura12;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel11_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 13))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura13;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel12_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 14))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura14;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel13_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 15))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura15;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel14_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 16))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura16;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel15_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 17))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura17;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			if ((Opciones_Juego.nivel16_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 if ((MenuScript.level_select == 18))
		 {
		 this.transform.GetComponent<Renderer>().materials[0].mainTexture  = miniatura18;
		 this.transform.GetComponent<Renderer>().materials[0].color  = new Color(0.8f, 0.8f, 0.8f, 1);
			// The last thumbnail, level 18, depends on nivel17_completo, following the same
			// off-by-one pattern as the blocks above.
			if ((Opciones_Juego.nivel17_completo == 0)) this.transform.GetComponent<Renderer>().materials[0].color  = Color.gray;
		
		 }
		 
		}
		
//		Si el menu no esta activado, se apaga el boton:
		
		else
		{
		
		 // Hiding the renderer alone would leave the button clickable, so the layer change beside
		 // it is needed as well.
		 GetComponent<Renderer>().enabled = false;
	     gameObject.layer = 2; // para que no se seleccione
		
		}
		
	}
}
