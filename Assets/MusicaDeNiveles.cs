/*
 * Keeps a single persistent music object named MUSIC: the first instance renames itself and
 * survives scene loads, while differently named copies destroy themselves. Update stops the track
 * in "_Menu" and starts it elsewhere, and AudioBegin prevents a restart every frame.
 */
using UnityEngine;

[System.Serializable]
public class MusicaDeNiveles : MonoBehaviour 
{
public static bool AudioBegin;
public GameObject musicPlayer;

public virtual void Awake()
{
	musicPlayer = GameObject.Find ("MUSIC");

	if(musicPlayer == null)//No existe
	{
		musicPlayer = gameObject;
		musicPlayer.name = "MUSIC";
		DontDestroyOnLoad(musicPlayer);
	}else if (gameObject.name !="MUSIC")
		{
		Destroy(gameObject);
		
	}
	
    
}

public virtual void Update()
{
	if( Application.loadedLevelName == "_Menu" )
	{
		
		if(AudioBegin == true)
		{GetComponent<AudioSource>().Stop();
			AudioBegin = false;
		}
		
		
	}else 
		{
		if(!AudioBegin)
			{GetComponent<AudioSource>().Play();
				AudioBegin = true;
			}
		}
}
}
