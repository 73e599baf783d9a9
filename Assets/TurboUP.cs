/*
 * While something stays in this trigger, every physics step spawns a copy of target at the other
 * object's position and pushes its rigidbody toward world -z with force fuerza, replaying a turbo
 * sound.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class TurboUP : MonoBehaviour
{
	public int turbo_on;

	public GameObject other;

	public GameObject target;

	public int contador_sonido;

	public int fuerza;

	private GameObject sonidoTurbo;

	public TurboUP()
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
			// The sound plays when the counter wraps from 10 to 0, once every 11 steps inside.
			if (contador_sonido == 0)
			{
				sonidoTurbo.GetComponent<AudioSource>().Play();
			}
			Instantiate(target, other.transform.position, base.transform.rotation);
			other.GetComponent<Rigidbody>().AddForce(Vector3.forward * -fuerza);
		}
	}

	public virtual void Main()
	{
	}
}
