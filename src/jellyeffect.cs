using UnityEngine;

public class jellyeffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Wobbles what can be pressed or dragged now: a little narrower and taller, and back, forever.
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", transform.localScale.x * 0.95f, "y", transform.localScale.y * 1.05f, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "easeType", iTween.EaseType.easeInOutQuart));
	}
}
