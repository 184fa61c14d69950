/*
 * Bounces the object forever between its start position and a point 0.2 units to the right;
 * StoveScript adds it to the next arrow.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(this.gameObject.transform.position.x+0.2f, this.gameObject.transform.position.y), "easeType", iTween.EaseType.easeOutBounce, "time", 0.5f,"loopType",iTween.LoopType.pingPong));
		
	}

	void Update () {

	}
}
