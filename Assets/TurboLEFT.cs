/*
 * Speed pad that pushes sideways. While any collider is inside this trigger, each physics step
 * spawns a copy of target at the position of the other field and pushes other's Rigidbody along
 * world x. A step counter plays the turbo sound once every eleven steps.
 */
using System;
using UnityEngine;

[Serializable]
public class TurboLEFT : MonoBehaviour
{
	public int turbo_on;

	public GameObject other;

	public GameObject target;

	public int contador_sonido;

	public int fuerza;

	private GameObject sonidoTurbo;

	public TurboLEFT()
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
			if (contador_sonido == 0)
			{
				sonidoTurbo.GetComponent<AudioSource>().Play();
			}
			UnityEngine.Object.Instantiate(target, other.transform.position, transform.rotation);
			// Left times negative fuerza points along positive x. Example: with fuerza 20 the
			// force is (20, 0, 0), so despite the name the push goes toward world right.
			other.GetComponent<Rigidbody>().AddForce(Vector3.left * -fuerza);
		}
	}

	public virtual void Main()
	{
	}
}
