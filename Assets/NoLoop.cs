/*
 * Turns looping off on the attached AudioSource, reapplied every frame.
 */
using UnityEngine;

[System.Serializable]
public class NoLoop : MonoBehaviour 
{
public virtual void Update ()
	{
	GetComponent<AudioSource>().loop = false;
	}
}
