/*
 * Runs a scripted ingredient sequence for a baking scene, chaining iTween animations through their
 * oncomplete callbacks so each step starts only when the previous tween ends. The counter field
 * picks the current item and, by name, its particle system and bowl sprite, while itemsgameobject
 * holds whichever object is being tilted so later callbacks can reach it. Items arrive one at a
 * time and are made draggable; ItemsRot and bowlrot are public entry points that start the tilt,
 * pour and exit steps, and objout calls itemsmove to bring the next item. GameManager's selbtn1
 * and selbtn2 flags choose six or eight items and which ending path runs.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class Breadmaking : MonoBehaviour
{
	/// <summary>
	/// 1-based index of the item now in play; itemsmove increments it before use, and parplay and
	/// parstop build "foodpar" and "bowlitem" names from it, so it must still match the item being
	/// poured.
	/// </summary>
	private int counter;
	/// <summary>
	/// Object currently in a tilt or pour animation, set by ItemsRot or bowlrot and read by
	/// parplay, parstop, sortingorderset and the bowl and bottle callbacks.
	/// </summary>
	public GameObject itemsgameobject;
	/// <summary>
	/// Total amount taken off the water sprite's height by jugwater; it is reset only in Start, so
	/// it accumulates across calls.
	/// </summary>
	private float reducesize;

	void Start()
	{
		// Re-enables and makes fully opaque the settings and pause buttons, which Decoration's
		// btnstop disables and sets to alpha 0.
		GameObject.Find ("settingsbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Pausebtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("settingsbtn").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Pausebtn").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
        AdsManager.Instance.HideBanner();
		reducesize = 0;
		// Starts at 0 so the first itemsmove call raises it to 1 and brings in item1.
		counter = 0;
        itemsmove ();
	}
	
	private void itemsmove()
	{
		counter ++;

		// selbtn1 runs items 1 to 6 and selbtn2 runs items 1 to 8; once counter passes that limit,
		// the ladle step starts instead.
		if (counter <= 6 && GameManager.Instance.selbtn1 || counter <= 8 && GameManager.Instance.selbtn2) {

			// Items 1 to 3 all land on the same spot (3.3, -1.57) with a bounce, then itemdg makes
			// them draggable.
			if (counter <= 3) {
				iTween.MoveTo (GameObject.Find ("item" + counter), iTween.Hash ("x", 3.3f, "y", -1.57f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncompleteparams", GameObject.Find ("item" + counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
			} else if (GameManager.Instance.selbtn2 && counter == 5) {
				iTween.MoveTo (GameObject.Find ("item5"), iTween.Hash ("x", 3.36f, "time", 1f, "easetype", iTween.EaseType.spring, "oncompleteparams", GameObject.Find ("item" + counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
			} else if (counter == 6 && GameManager.Instance.selbtn1) {
				iTween.MoveTo (GameObject.Find ("item6"), iTween.Hash ("x", 3.34f, "y", -0.82f, "time", 1f, "easetype", iTween.EaseType.spring, "oncompleteparams", GameObject.Find ("item" + counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
			} else if (counter == 6 || counter == 7 || counter == 8 && GameManager.Instance.selbtn2) {
				iTween.MoveTo (GameObject.Find ("item" + counter), iTween.Hash ("x", 3.27f, "y", -1.52f, "time", 1f, "easetype", iTween.EaseType.spring, "oncompleteparams", GameObject.Find ("item" + counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
			} else {
				itemdg (GameObject.Find ("item" + counter));
			}
		} else {
			ladlemove ();
		}
		
		
	}

	/// <summary>
	/// Adds the drag and jelly components to the item, then plays one of the sounds randomsound1 to
	/// randomsound9, since the int overload of Random.Range excludes its upper bound of 10.
	/// </summary>
	private void itemdg(GameObject item)
	{
        item.AddComponent<dg>();
        item.AddComponent<jellyeffect>();
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
    }

	/// <summary>
	/// Public entry point that stores the object, then tilts it to an angle chosen by its name and
	/// the mode flag; every branch but item8 continues to parplay.
	/// </summary>
	public void ItemsRot(GameObject othergameobject)
	{
		itemsgameobject = othergameobject;
		if (itemsgameobject.name == "item3") {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 140f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item4") {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", -85.23f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item5" && GameManager.Instance.selbtn1) {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", -85.23f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item5" && GameManager.Instance.selbtn2){
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 80.6f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item6") {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 70f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item7" && GameManager.Instance.selbtn2) {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 70f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item8" && GameManager.Instance.selbtn2) {
			iTween.RotateTo (GameObject.Find ("egg crack 1"), iTween.Hash ("z", -15f, "time", 0.7f, "easeType", iTween.EaseType.spring));
			iTween.RotateTo (GameObject.Find ("egg crack 2"), iTween.Hash ("z", 15f, "time", 0.7f, "easeType", iTween.EaseType.spring));
			GameObject.Find ("egg crack 1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("egg crack 2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("omlet1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			iTween.MoveTo (GameObject.Find ("omlet1"), iTween.Hash ("x", -0.19f, "y", -1.65f, "time", 1f, "delay", 0.2, "easetype", iTween.EaseType.spring, "oncomplete", "omletshow", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("omlet1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.7f, "delay", 0.2, "easetype", iTween.EaseType.linear));
			SoundController.getsound (GameObject.Find ("eggsound"));
		} else {
			iTween.RotateTo (othergameobject, iTween.Hash ("z", 60f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		}

    }

	/// <summary>
	/// Puts the tilted item at sorting order 19 for the pour; sortingorderset later raises it to
	/// 50.
	/// </summary>
	private void parplay()
	{
		itemsgameobject.GetComponent<SpriteRenderer> ().sortingOrder = 19;
		if (itemsgameobject.name == "item3") {
			// Item3 shakes back and forth in a ping-pong loop every 0.1 s; parstop must call
			// iTween.Stop to end it, and here parstop runs from Invoke after 3 s.
			iTween.MoveTo (itemsgameobject, iTween.Hash ("x", 0.38f, "y", -0.28f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));
			GameObject.Find ("foodpar3").GetComponent<ParticleSystem> ().Play ();
			SoundController.getsound (GameObject.Find ("saltsound"));
			Invoke ("parstop", 3f);
		} else if (itemsgameobject.name == "item6" && GameManager.Instance.selbtn1) {
			GameObject.Find ("foodpar" + counter).GetComponent<ParticleSystem> ().Play ();
			// For the other items the bowl sprite grows to full scale after a 0.5 s delay over 2.5
			// s, so parstop is called 3 s after the pour starts.
			iTween.ScaleTo (GameObject.Find ("bowlitem" + counter), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "parstop", "oncompletetarget", this.gameObject));
			// Under selbtn1 item6 also drains the water sprite in the jug while it pours.
			StartCoroutine(jugwater());
			SoundController.getsound (GameObject.Find ("watersound"));
			Invoke ("parstop", 3f);
		} else if (itemsgameobject.name == "item6" && GameManager.Instance.selbtn2) {
			GameObject.Find ("foodpar" + counter).GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("bowlitem" + counter), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "parstop", "oncompletetarget", this.gameObject));
		} else if (itemsgameobject.name == "item7" && GameManager.Instance.selbtn2) {
			GameObject.Find ("foodpar" + counter).GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("bowlitem" + counter), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "parstop", "oncompletetarget", this.gameObject));
		} else {
			GameObject.Find ("foodpar" + counter).GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("bowlitem" + counter), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "parstop", "oncompletetarget", this.gameObject));
		}

    }

	/// <summary>
	/// Stops the item's particles, tilts it back (item3 to -9 degrees, the rest to 0) and passes it
	/// to objout when the rotation ends.
	/// </summary>
	private void parstop()
	{
		GameObject.Find ("foodpar" + counter).GetComponent<ParticleSystem> ().Stop ();
		if (itemsgameobject.name == "item3") {
			// Ends item3's looping shake tween before starting the rotation back.
			iTween.Stop (itemsgameobject);
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", -9f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncompleteparams", itemsgameobject, "oncomplete", "objout", "oncompletetarget", this.gameObject));
			SoundController.soundOff (GameObject.Find ("watersound"));
			SoundController.soundOff (GameObject.Find ("saltsound"));
		} else {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncompleteparams", itemsgameobject, "oncomplete", "objout", "oncompletetarget", this.gameObject));
		}
		// Raises the sorting order 0.2 s after the return tilt starts.
		Invoke("sortingorderset",0.2f);
	}

	/// <summary>
	/// Slides the object off screen: item4 and item5 under selbtn1 leave to the left at x -7.61,
	/// everything else to the right at 7.61. The ladle then triggers traymove; every other object
	/// calls itemsmove for the next item.
	/// </summary>
	public void objout(GameObject gameobjectout)
	{
		if (gameobjectout.name == "item4") {
			iTween.MoveTo (gameobjectout, iTween.Hash ("x", -7.61f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "itemsmove", "oncompletetarget", this.gameObject));
		} else if (gameobjectout.name == "item5" && GameManager.Instance.selbtn1) {
			iTween.MoveTo (gameobjectout, iTween.Hash ("x", -7.61f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "itemsmove", "oncompletetarget", this.gameObject));
		} else if (gameobjectout.name == "item5" && GameManager.Instance.selbtn2) {
			iTween.MoveTo (gameobjectout, iTween.Hash ("x", 7.61f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "itemsmove", "oncompletetarget", this.gameObject));
		} else if (gameobjectout.name == "ladle") {
			iTween.MoveTo (gameobjectout, iTween.Hash ("x", 7.61f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "traymove", "oncompletetarget", this.gameObject));
		} else {
			iTween.MoveTo (gameobjectout, iTween.Hash ("x", 7.61f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "itemsmove", "oncompletetarget", this.gameObject));
		}
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
    }

	private void sortingorderset()
	{
		itemsgameobject.GetComponent<SpriteRenderer> ().sortingOrder = 50;
	}

	/// <summary>
	/// Waits 0.5 s, then every 0.02 s cuts the water height by 0.031 from 2.13. With reducesize at
	/// 0, about 69 steps bring the height below 0 and end the loop after roughly 1.4 s.
	/// </summary>
	IEnumerator jugwater()
	{
		yield return new WaitForSeconds (0.5f);
		while (GameObject.Find ("water").GetComponent<SpriteRenderer> ().size.y >= 0) {
			reducesize += 0.031f;
			GameObject.Find ("water").GetComponent<SpriteRenderer> ().size = new Vector2 (1.5f, 2.13f - reducesize);
			yield return new WaitForSeconds(0.02f);
		}
		SoundController.soundOff (GameObject.Find ("watersound"));
	}

	/// <summary>
	/// Slides the ladle in and makes it draggable through itemdg, then removes the bowl's
	/// BoxCollider, Rigidbody and CollisionScript; Unity's Destroy removes them at the end of the
	/// current frame.
	/// </summary>
	private void ladlemove()
	{
		iTween.MoveTo (GameObject.Find ("ladle"), iTween.Hash ("x", 3.06f, "y", -2.42f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncompleteparams", GameObject.Find ("ladle"), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
		Destroy (GameObject.Find ("bowl").GetComponent<BoxCollider> ());
		Destroy (GameObject.Find ("bowl").GetComponent<Rigidbody> ());
		Destroy (GameObject.Find ("bowl").GetComponent<CollisionScript> ());
	}

	private void traymove()
	{
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", 3.53f, "y", -2.2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "bowlDg", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Makes the bowl draggable and clears the mixing sprites and bowl items 1, 2 and 4 to 6,
	/// leaving bowlitem3 in place.
	/// </summary>
	private void bowlDg()
	{
		GameObject.Find ("bowl").AddComponent<dg> ();
        GameObject.Find("bowl").AddComponent<jellyeffect>();
        for (int i=1; i <= 5; i++) {
			Destroy (GameObject.Find ("mixing sprite " + i));
		}
		for (int i = 1; i <= 2; i++) {
			Destroy (GameObject.Find ("bowlitem" + i));
		}

		for (int i = 4; i <= 6; i++) {
			Destroy (GameObject.Find ("bowlitem" + i));
		}

        // Parenting the final mixture to the bowl makes it move and tilt with the bowl.
        GameObject.Find ("final mixture").transform.parent = GameObject.Find ("bowl").transform;
		Destroy(GameObject.Find("mixinglayers"));
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
    }

	/// <summary>
	/// Public entry point for pouring: the bowl tilts to -60 degrees and any other object, such as
	/// the oil bottle, to -80 before bowlpar runs.
	/// </summary>
	public void bowlrot(GameObject bowlgameobject)
	{
		itemsgameobject = bowlgameobject;
		if (itemsgameobject.name == "bowl") {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", -60f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "bowlpar", "oncompletetarget", this.gameObject));
		} else {
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", -80f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "bowlpar", "oncompletetarget", this.gameObject));
		}
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
    } 
	

	private void bowlpar()
	{
		// For the bowl, the tray mixture grows over 2.5 s after a 0.7 s delay while the bowl's
		// mixture shrinks to zero height over 2.5 s after 0.5 s, so the two changes overlap.
		if (itemsgameobject.name == "bowl") {
			GameObject.Find ("mixpar").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("mixture in tray"), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.7f, "easeType", iTween.EaseType.linear, "oncomplete", "bowlparstop", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("final mixture"), iTween.Hash ("y", 0f, "time", 2.5f, "delay", 0.5f, "easeType", iTween.EaseType.linear));
		} else {
			GameObject.Find ("oliveoilpar").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("oil in tray"), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.7f, "easeType", iTween.EaseType.linear, "oncomplete", "oliveparstop", "oncompletetarget", this.gameObject));
		}
    }

	private void oliveparstop()
	{
		GameObject.Find ("oliveoilpar").GetComponent<ParticleSystem> ().Stop ();
		iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "olivebottleout", "oncompletetarget", this.gameObject));
	}

	private void bowlparstop()
	{
		GameObject.Find ("mixpar").GetComponent<ParticleSystem> ().Stop ();
		iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "bowlout", "oncompletetarget", this.gameObject));
    }

	private void bowlout()
	{
		// The flags are checked one after another, so selbtn1 goes on to the oil bottle and
		// selbtn2 goes straight to the end.
		if (GameManager.Instance.selbtn1) {
			iTween.MoveTo (itemsgameobject, iTween.Hash ("x", 8.2f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "bottleoilmove", "oncompletetarget", this.gameObject));
		} 
		if(GameManager.Instance.selbtn2) {
			iTween.MoveTo (itemsgameobject, iTween.Hash ("x", 8.2f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "endscene", "oncompletetarget", this.gameObject));
		}
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));
    }

	private void bottleoilmove()
	{
		iTween.MoveTo (GameObject.Find ("bottleoil"), iTween.Hash ("x", -2.29f, "y", -1.86f, "time", 1f, "easetype", iTween.EaseType.spring, "oncomplete", "bottloildg", "oncompletetarget", this.gameObject));
    }

	/// <summary>
	/// Makes the oil bottle draggable; pouring it goes through bowlrot's non-bowl branch and ends
	/// at olivebottleout.
	/// </summary>
	private void bottloildg()
	{
		GameObject.Find ("bottleoil").AddComponent<dg> ();
        GameObject.Find("bottleoil").AddComponent<jellyeffect>();
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));
    }

	private void olivebottleout()
	{
		iTween.MoveTo (itemsgameobject, iTween.Hash ("x", 8.2f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "endscene", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Slides in the next arrow, which gets LeftArrowEffect once in place, and brings starpar2 back
	/// from the spot Decoration's Start moves it to.
	/// </summary>
	private void endscene()
	{

		iTween.MoveTo (GameObject.Find ("nextarrow"), iTween.Hash ("x", 0.06f, "y", -0.07f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));

		GameObject.Find ("starpar2").transform.localPosition = new Vector2 (0.01f, 0.14f);
		GameObject.Find ("starpar2").GetComponent<ParticleSystem> ().Play ();
		SoundController.getsound (GameObject.Find ("tasksound"));
    }

	private void nexteffect()
	{
		GameObject.Find ("nextarrow").AddComponent<LeftArrowEffect> ();
	}
    /// <summary>
    /// Parents the second shell half to the first so both slide off together, then calls itemsmove.
    /// Under selbtn2 this moves counter from 8 to 9, so the ladle step begins.
    /// </summary>
    public void omletshow()
    {
        GameObject.Find("egg crack 2").transform.parent = GameObject.Find("egg crack 1").transform;
        iTween.MoveTo(GameObject.Find("egg crack 1"), iTween.Hash("x", -8.32f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "itemsmove", "oncompletetarget", this.gameObject));
        SoundController.soundOff(GameObject.Find("eggsound"));
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));

    }
    private void eggout()
    {

    }
    void Update () {
       
	}
}
