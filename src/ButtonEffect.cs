using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Tilts +5 degrees first, so the ping-pong to -5 swings evenly about upright.
		this.gameObject.transform.Rotate(new Vector3(0,0,5f));
		iTween.RotateTo(this.gameObject, iTween.Hash("z",-5f,"loopType", iTween.LoopType.pingPong,"speed",45.0f, "easeType", iTween.EaseType.easeInOutQuart));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
