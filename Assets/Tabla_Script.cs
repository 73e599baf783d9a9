/*
 * Empty behaviour with only a blank Main; attaching it adds no logic.
 */
using System;
using UnityEngine;

[Serializable]
public class Tabla_Script : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
