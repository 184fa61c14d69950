/*
 * Makes the sprite blink endlessly: fully transparent for a random 0 to 1 second, then fully
 * opaque for a random 0 to 1 second, then the coroutine starts itself again.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	
	float time;
	// Use this for initialization
	void Start () {
		
		StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	IEnumerator blinkEffect()

	{
		// Needs a tk2dSprite on the same object; each color write keeps white and only changes
		// alpha.
		this.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		time=(Random.Range(0f,1f));
		yield return new WaitForSeconds(time);
		this.gameObject.GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		time=(Random.Range(0f,1f));
		yield return new WaitForSeconds(time);
		StartCoroutine(blinkEffect());
	}
}
