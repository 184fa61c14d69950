using UnityEngine;

public class SoundController : MonoBehaviour {
	
	//Sound get
	public static void getsound(GameObject soundname)
	{
		// Muting only stops new sounds from starting. soundOff still stops sounds that are already
		// playing.
		if (!GameManager.Instance.checksound) 
		{
			soundname.GetComponent<AudioSource>().Play ();
		}

	}

	//Sound Off
	public static void soundOff(GameObject soundname)
	{
		soundname.GetComponent<AudioSource>().Stop ();
	}

}
