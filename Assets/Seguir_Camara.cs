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
		float x = target.transform.position.x;
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		float y = target.transform.position.y + 10;
		Vector3 position2 = transform.position;
		position2.y = y;
		transform.position = position2;
		float z = target.transform.position.z + 5;
		Vector3 position3 = transform.position;
		position3.z = z;
		transform.position = position3;
	}

	public virtual void Main()
	{
	}
}
