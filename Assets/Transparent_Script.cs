/*
 * Every frame, sets this renderer's material colour to white at 0.1 alpha.
 */
using System;
using UnityEngine;

[Serializable]
public class Transparent_Script : MonoBehaviour
{
	public virtual void Update()
	{
		GetComponent<Renderer>().material.color = new Vector4(1f, 1f, 1f, 0.1f);
	}

	public virtual void Main()
	{
	}
}
