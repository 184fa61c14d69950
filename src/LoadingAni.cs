/*
 * Shows one randomly chosen background out of five and runs an endless loading animation on seven
 * scene objects found by name, L1 to L7. Start picks the background and then calls anistart.
 * anistart tweens the objects upward one after another in local space, and its last tween calls
 * backani when it completes. backani drops them back in reverse order, and its last tween calls
 * anistart again, so the two methods alternate for as long as this object lives.
 */
using UnityEngine;

public class LoadingAni : MonoBehaviour {

	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	public GameObject bg4;
	public GameObject bg5;
	GameObject background;

	void Start () {
		// Random.Range with int arguments excludes the upper bound, so this picks bg1 through bg5.
		// GameObject.Find only returns active objects, so the chosen background must start active
		// in the scene, or this returns null and SetActive throws. All five are then hidden and
		// only the chosen one is shown again.
		background = GameObject.Find("bg"+Random.Range(1, 6));
		bg1.SetActive( false );
		bg2.SetActive( false );
		bg3.SetActive( false );
		bg4.SetActive( false );
		bg5.SetActive( false );
		background.SetActive( true );
		anistart();
	}

	/// <summary>
	/// Each tween lasts 0.3 seconds. L1 starts at once, and L2 to L7 start 0.2 to 0.7 seconds
	/// later, so L7 arrives at 0.7 + 0.3 = 1.0 seconds. Only L7's oncomplete names a method, so the
	/// cycle continues from that tween alone.
	/// </summary>
	void anistart()
	{
		iTween.MoveTo(GameObject.Find("L1"), iTween.Hash("y", -2.26f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L2"), iTween.Hash("y", -2.13f, "time", 0.3f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L3"), iTween.Hash("y", -2f, "time", 0.3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L4"), iTween.Hash("y", -1.85f, "time", 0.3f, "islocal", true, "delay", 0.4f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L5"), iTween.Hash("y", -1.72f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L6"), iTween.Hash("y", -1.56f, "time", 0.3f, "islocal", true, "delay", 0.6f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		// oncompletetarget points the callback at this object, which lets iTween reach the private
		// backani by message.
		iTween.MoveTo(GameObject.Find("L7"), iTween.Hash("y", -1.39f, "time", 0.3f, "islocal", true, "delay", 0.7f, "easetype", iTween.EaseType.linear, "oncomplete", "backani", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// L7 drops to -2.33 and the others to -2.37, starting from L7 and spaced 0.1 seconds apart. L1
	/// starts at 0.6 and finishes at 0.9 seconds, then its oncomplete calls anistart.
	/// GameObject.Find runs again on every cycle, so each L object must stay active under its name.
	/// </summary>
	void backani()
	{
		iTween.MoveTo(GameObject.Find("L7"), iTween.Hash("y", -2.33f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L6"), iTween.Hash("y", -2.37f, "time", 0.3f, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L5"), iTween.Hash("y", -2.37f, "time", 0.3f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L4"), iTween.Hash("y", -2.37f, "time", 0.3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L3"), iTween.Hash("y", -2.37f, "time", 0.3f, "islocal", true, "delay", 0.4f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L2"), iTween.Hash("y", -2.37f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.spring, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("L1"), iTween.Hash("y", -2.37f, "time", 0.3f, "islocal", true, "delay", 0.6f, "easetype", iTween.EaseType.linear, "oncomplete", "anistart", "oncompletetarget", gameObject));
	}
	

	/// <summary>
	/// Update does nothing; all motion comes from the iTween callbacks.
	/// </summary>
	void Update () {
	
	}
}
