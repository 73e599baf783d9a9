/*
 * Spins the object about Y; velocidad grows 0.01 per frame until it reaches 5, in degrees per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class Fondo_Script : MonoBehaviour 
{
	public float velocidad;
	public virtual void Update ()
	{
		if(velocidad < 5)
		{velocidad += 0.01f;}
		transform.Rotate (Vector3.up * velocidad * Time.deltaTime);
	}
}
