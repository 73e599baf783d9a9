/*
 * Bounces the body in the other field upward with a repeating impulse while something stays in
 * this trigger, playing a spring sound with each bounce; entering also sets
 * Opciones_Juego.empezar_tiempo to 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class TurboMUELLE : MonoBehaviour
{
	public int turbo_on;

	public Collider other;

	public int turbo_contador;

	private GameObject sonidoMuelle;

	public virtual void Start()
	{
		sonidoMuelle = GameObject.Find("SonidoMuelle");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Opciones_Juego.empezar_tiempo = 1;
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
			if (turbo_contador < 50)
			{
				turbo_contador++;
			}
			else
			{
				turbo_contador = 0;
			}
			// The counter wraps after 50, so the first impulse comes on the 40th step inside, then
			// every 51 steps.
			if (turbo_contador == 40)
			{
				other.GetComponent<Rigidbody>().AddForce(0f, 12f, 0f, ForceMode.Impulse);
				sonidoMuelle.GetComponent<AudioSource>().Play();
			}
		}
	}

	public virtual void Main()
	{
	}
}
