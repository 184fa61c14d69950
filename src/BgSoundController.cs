/*
 * Keeps one background-sound object alive across scene loads; any copy that wakes later destroys
 * itself, so the first one stays as Instance.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	private static BgSoundController instance = null;

	public static BgSoundController Instance {
		get {
			return instance;
		}
	}

	void Awake () {
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
}
