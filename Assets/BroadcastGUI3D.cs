/*
 * Persistent GUI camera that sends CambioEstadoBoton to itself and every child, so each button
 * recomputes its visibility. It does this on start, on the Android back key and on every Broadcast
 * call; Broadcast(true) also plays the click clip.
 */
using UnityEngine;

[System.Serializable]
public class BroadcastGUI3D : MonoBehaviour{
	
	public AudioClip click;
	public static GameObject miJoystick;
	
	public virtual void  Awake (){
		DontDestroyOnLoad(transform.GetComponent<Camera>());
	
		// A second copy arriving with a newly loaded scene destroys itself, leaving one instance.
		if (FindObjectsOfType(GetType()).Length  >  1)
			Destroy(gameObject);
	}
	
	public virtual void Start (){	
		gameObject.BroadcastMessage("CambioEstadoBoton");
	}
	
	public virtual void  Update (){
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			MenuScript.deseaSalir = true;
			Broadcast(true);
		}
		
	}
	
	public virtual void  Broadcast ( bool sonar  ){
		gameObject.BroadcastMessage("CambioEstadoBoton");
		if (sonar == true)
		{
			GetComponent<AudioSource>().clip = click;
			GetComponent<AudioSource>().Play();
		}
	}
	public virtual void  Main (){}
}
