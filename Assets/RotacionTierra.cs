/*
 * Turns this object about its local up axis at velocidad degrees per second, independent of frame
 * rate.
 */
using System;
using UnityEngine;

[Serializable]
public class RotacionTierra : MonoBehaviour
{
	public float velocidad;

	public virtual void Update()
	{
		transform.Rotate(Vector3.up * velocidad * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
