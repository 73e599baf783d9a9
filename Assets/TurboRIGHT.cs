/*
 * While something stays in this trigger, every physics step spawns a copy of target at the other
 * object's position and pushes its rigidbody toward world -x with force fuerza, replaying a turbo
 * sound.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class TurboRIGHT : MonoBehaviour
{
	public int turbo_on;

	public GameObject other;

	public GameObject target;

	public int contador_sonido;

	public int fuerza;

	private GameObject sonidoTurbo;

	public TurboRIGHT()
	{
		fuerza = 20;
	}

	public virtual void Start()
	{
		sonidoTurbo = GameObject.Find("SonidoTurbo");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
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
			if (contador_sonido < 10)
			{
				contador_sonido++;
			}
			else
			{
				contador_sonido = 0;
			}
			// The counter cycles 1 to 10, then back to 0, so the sound plays on the 11th step
			// inside and every 11 steps after.
			if (contador_sonido == 0)
			{
				sonidoTurbo.GetComponent<AudioSource>().Play();
			}
			Instantiate(target, other.transform.position, base.transform.rotation);
			other.GetComponent<Rigidbody>().AddForce(Vector3.left * fuerza);
		}
	}

	public virtual void Main()
	{
	}
}
