/*
 * Plays a fan sound when something enters this trigger, and while anything stays inside, pushes
 * the rigidbody in the other field upward with a constant force of 20 every physics step.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class TurboSALTO : MonoBehaviour
{
	public int turbo_on;

	public Collider other;

	private GameObject sonidoVentilador;

	public virtual void Start()
	{
		sonidoVentilador = GameObject.Find("SonidoVentilador");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		sonidoVentilador.GetComponent<AudioSource>().Play();
		turbo_on = 1;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		turbo_on = 0;
	}

	public virtual void FixedUpdate()
	{
		if (turbo_on == 1)
		{
			other.GetComponent<Rigidbody>().AddForce(Vector3.up * 20f);
		}
	}

	public virtual void Main()
	{
	}
}
