/*
 * Spins the object about z toward -1080 degrees, which is three full turns, restarting from the
 * beginning on each loop.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour {

	void Start () {
		this.gameObject.transform.Rotate(new Vector3(0,0,0));
		iTween.RotateTo(this.gameObject, iTween.Hash("z",-1080f,"loopType", iTween.LoopType.loop,"speed",45.0f, "easeType", iTween.EaseType.easeInOutQuart));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
