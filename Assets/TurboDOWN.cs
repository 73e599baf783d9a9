/*
 * Speed pad for the forward direction. While any collider is inside this trigger, each physics
 * step spawns a copy of target at the position of the other field and pushes other's Rigidbody
 * along world forward with force fuerza. A step counter plays the turbo sound once every eleven
 * steps.
 */
using System;
using UnityEngine;

[Serializable]
public class TurboDOWN : MonoBehaviour
{
	/// <summary>
	/// Set by trigger enter and exit from any collider. The object that gets pushed is the other
	/// field assigned on the component, not the collider that entered.
	/// </summary>
	public int turbo_on;

	public GameObject other;

	public GameObject target;

	public int contador_sonido;

	public int fuerza;

	private GameObject sonidoTurbo;

	/// <summary>
	/// Default push force; a value set on the component in the scene replaces it.
	/// </summary>
	public TurboDOWN()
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
			// The counter goes 1 up to 10 and then wraps to 0, so starting from 0 the first sound
			// plays on the eleventh step.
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
			other.GetComponent<Rigidbody>().AddForce(Vector3.forward * fuerza);
		}
	}

	public virtual void Main()
	{
	}
}
