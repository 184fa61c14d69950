/*
 * Static helpers that play a sound object's AudioSource only while checksound is false, meaning
 * not muted, and stop it regardless.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	
	//Sound get
	public static void getsound(GameObject sound)
	{
		if (!GameManager.Instance.checksound) 
		{
			sound.GetComponent<AudioSource>().Play ();
		}

	}

	//Sound Off
	public static void soundOff(GameObject sound)
	{
		sound.GetComponent<AudioSource>().Stop ();
	}

}
