/*
 * Spins this object about its local z axis at velocidad degrees per second. The speed rises by 1
 * each second until it reaches at least 9.
 */
using System;
using UnityEngine;

[Serializable]
public class Plataforma_Movil : MonoBehaviour
{
	public float velocidad;

	public virtual void Update()
	{
		if (!(velocidad >= 9f))
		{
			velocidad += 1f * Time.deltaTime;
		}
		transform.Rotate(Vector3.forward * velocidad * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
