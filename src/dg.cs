using UnityEngine;

/// <summary>
/// The drag the recipes add to whatever the player may move next. The object follows the pointer,
/// keeping the offset it was picked up at. The ladle and the rolling pin work the food instead of
/// dropping into something, and a decoration piece reports to Decoration when it is let go.
/// </summary>
public class dg : MonoBehaviour {

	Vector3 offset;
	bool picked;
	float worked;

	void OnMouseDown () 
	{
		// The pause sets checkDrag, so nothing can be picked up while it is shown.
		if (GameManager.Instance.checkDrag) 
		{
			return;
		}
		offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
		picked = true;
	}

	void OnMouseDrag () 
	{
		if (GameManager.Instance.checkDrag || !picked) 
		{
			return;
		}
		Vector3 before = transform.position;
		Vector3 pointer = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (pointer.x + offset.x, pointer.y + offset.y, before.z);

		// Only the way moved within 1.5 units of the bowl (ladle) or the base (rolling pin) counts;
		// at 5 units the stirring or rolling is done.
		GameObject worktop = GameObject.Find (name == "ladle" ? "bowl" : name == "rolling pin" ? "rolling pin base" : "");
		if (worktop == null || new Vector2 (transform.position.x - worktop.transform.position.x, transform.position.y - worktop.transform.position.y).magnitude > 1.5f) 
		{
			return;
		}
		worked += (transform.position - before).magnitude;
		if (worked >= 5f) 
		{
			picked = false;
			Destroy (this);
			toolout ();
		}
	}

	// Hands the tool to the exit step of the recipe that is running.
	void toolout ()
	{
		if (GameObject.Find ("BreakMaking") != null) 
		{
			GameObject.Find ("BreakMaking").GetComponent<Breadmaking> ().objout (gameObject);
		} 
		else if (GameObject.Find ("PieMaking") != null) 
		{
			GameObject.Find ("PieMaking").GetComponent<PieMaking> ().outobj (gameObject);
		} 
		else if (GameObject.Find ("PizzaMaking") != null) 
		{
			GameObject.Find ("PizzaMaking").GetComponent<PizzaMaking> ().outobj (gameObject);
		}
	}

	void OnMouseUp () 
	{
		if (!picked) 
		{
			return;
		}
		picked = false;
		// A decoration piece stays where it is dropped and reports once; anything else just stays
		// where it is released.
		if (name.StartsWith ("ditem")) 
		{
			Destroy (this);
			GameObject.Find ("Decoration").GetComponent<Decoration> ().checkDeco ();
		}
	}
}
