/*
 * Each frame, places this object 3 units above the target with matching x and z, so it tracks the
 * target without rotating.
 */
using System;
using UnityEngine;

[Serializable]
public class Seguir_Proyector : MonoBehaviour
{
	public GameObject target;

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.x = target.transform.position.x;
		transform.position = position;
		Vector3 position2 = transform.position;
		position2.y = target.transform.position.y + 3;
		transform.position = position2;
		// No z offset is added here, so the object stays directly over the target.
		Vector3 position3 = transform.position;
		position3.z = target.transform.position.z;
		transform.position = position3;
	}

	public virtual void Main()
	{
	}
}
