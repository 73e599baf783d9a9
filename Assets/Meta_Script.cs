/*
 * Acts as a finish trigger: any collider entering sets estado_juego to "Fin", makes its Rigidbody
 * kinematic, keeps the screen awake and calls Broadcast(false) on camaraGUItemporal's
 * BroadcastGUI3D.
 */
using UnityEngine;
using UnityEngine.Advertisements;

[System.Serializable]
public class Meta_Script : MonoBehaviour 
{
	public Collider other;
	public float contador_musica;
	public int activar_musica;
	private Animator animator;

	public virtual void Awake()
	{
      animator = GameObject.Find("TiempoRecord").GetComponent<Animator>();

	 
	}
  public virtual void OnTriggerEnter(Collider other)
	{
			
			Screen.sleepTimeout= SleepTimeout.NeverSleep;		
			activar_musica = 1;
			Opciones_Juego.estado_juego = "Fin";
			other.GetComponent<Rigidbody>().isKinematic = true;
			((BroadcastGUI3D)Anticaida_Script.camaraGUItemporal.GetComponent(typeof(BroadcastGUI3D))).Broadcast(false);
	}
	
  public virtual void OnTriggerExit(Collider other)
	{
	}
	public virtual void Update ()
	{
	// After the finish, adds up about 4 seconds of frame time, then stops the SonidoWin audio
	// again on every later frame.
	if (activar_musica == 1)
		{
		if(contador_musica < 4)
			{
			contador_musica += 1 * Time.deltaTime;
			}else
			{
			GameObject.Find ("SonidoWin").GetComponent<AudioSource>().Stop();
			}
		}

	}
}
