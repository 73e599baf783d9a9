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
		float x = target.transform.position.x;
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		float y = target.transform.position.y + 3;
		Vector3 position2 = transform.position;
		position2.y = y;
		transform.position = position2;
		// No z offset is added here, so the object stays directly over the target.
		float z = target.transform.position.z;
		Vector3 position3 = transform.position;
		position3.z = z;
		transform.position = position3;
	}

	public virtual void Main()
	{
	}
}
