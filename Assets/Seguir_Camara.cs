/*
 * Each frame, places this object at the target's position offset 10 units up and 5 along z,
 * leaving its rotation untouched.
 */
using System;
using UnityEngine;

[Serializable]
public class Seguir_Camara : MonoBehaviour
{
	public GameObject target;

	public virtual void Update()
	{
		// Axes are written one at a time because position returns a copy that must be assigned
		// back.
		Vector3 position = transform.position;
		position.x = target.transform.position.x;
		transform.position = position;
		Vector3 position2 = transform.position;
		position2.y = target.transform.position.y + 10;
		transform.position = position2;
		Vector3 position3 = transform.position;
		position3.z = target.transform.position.z + 5;
		transform.position = position3;
	}

	public virtual void Main()
	{
	}
}
