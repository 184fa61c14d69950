/*
 * Bounces the object forever between its start position and a point 0.2 units lower, half a second
 * per leg.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y-0.2f), "easeType", iTween.EaseType.easeOutBounce, "time", 0.5f,"loopType",iTween.LoopType.pingPong));

	}
}
