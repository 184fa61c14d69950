/*
 * Runs the pizza-making sequence as a chain of iTween tweens whose "oncomplete" names the next
 * method on this object, so each step starts only when the previous animation ends. The shared
 * counter picks the numbered item, particle system and bowl layer for the current step.
 * itemsgameobject holds the item being poured, so parplay and parstop act on the same object.
 * Items 1 to 6 are brought in, poured and sent out in turn, then the ladle, bowl, rolling pin,
 * sauce bottle and cheese follow. No tween here reaches the public methods or chesebtn, so the
 * chain waits at each of them until something else calls it.
 */
using UnityEngine;
using System.Collections;

public class PizzaMaking : MonoBehaviour {

	/// <summary>
	/// Index of the current item, advanced only by itemsmove; parplay and parstop build
	/// "foodpar"+counter and "bowlitem"+counter from it, so it has to match the item being poured
	/// when they run.
	/// </summary>
	private int counter;
	/// <summary>
	/// Set by ItemsRot and read later from parplay, parstop and sortingorderset callbacks, so
	/// another ItemsRot call before parstop would redirect them to a different object.
	/// </summary>
	public GameObject itemsgameobject;
	/// <summary>
	/// Grows by 0.031 on every water tick and is taken off the water sprite's 2.13 height. Only Start
	/// sets it to 0, so the jug can drain only once per scene load.
	/// </summary>
	float reducesize;

	// Use this for initialization
	void Start()
	{
		GameObject.Find ("settingsbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Pausebtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("settingsbtn").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("Pausebtn").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);

		AdsManager.Instance.HideBanner ();

		reducesize = 0;
		// The arrow ping-pongs between its start and this local point, and nothing in this class
		// stops it.
		iTween.MoveTo (GameObject.Find ("Arrow"), iTween.Hash ("x", 3.46f, "y", -1.72f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// The cheese button stays off until chesebtntrue runs at the end of the sauce steps.
		GameObject.Find ("cheese").GetComponent<tk2dButton> ().enabled = false;

		// Starting at 0 means the first itemsmove call raises counter to 1 and brings in item1.
		counter = 0;
		itemsmove ();
	}

	void chesebtn()
	{
		GameObject.Find("cheese").GetComponent<tk2dButton>().enabled = false;
		// Alpha 0 hides the cheese block, and with its button off it cannot start the toppings
		// again.
		GameObject.Find("cheese").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);

		// Shows the five topping pieces and turns each to 0 degrees while they move into place.
		for(int i=1;i<=5;i++)
		{
			GameObject.Find("minichese"+i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			iTween.RotateTo (GameObject.Find ("minichese"+i), iTween.Hash ("z", 0f, "time", 1f,  "easeType", iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("minichese1"),iTween.Hash("x", 3.849f , "y", -1.997f ,"time",1f,"islocal",true,"easetype" , iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find("minichese2"),iTween.Hash("x", 4.611f , "y", -2.286f ,"time",1f,"islocal",true,"easetype" , iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find("minichese3"),iTween.Hash("x", 4.542f , "y", -1.939f ,"time",1f,"islocal",true,"easetype" , iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find("minichese4"),iTween.Hash("x", 3.887f , "y", -2.405f ,"time",1f,"islocal",true,"easetype" , iTween.EaseType.linear ));
		// All five moves take 1 s, so they land together; only minichese5 carries the callback, so
		// endscene runs once.
		iTween.MoveTo(GameObject.Find("minichese5"),iTween.Hash("x", 4.263f , "y", -2.206f ,"time",1f,"islocal",true,"easetype" , iTween.EaseType.linear,"oncomplete", "endscene", "oncompletetarget", this.gameObject ));
	}

	//Items moving to board
	void itemsmove()
	{
		// Each call advances one step: counters 1 to 4 and 6 land at (2.8, -1.25), 5 lands lower
		// at (2.7, -1.91), and 7 or more goes to the ladle. Every landing tween hands the item to
		// itemdg.
		counter++;
		//stack 1:
		if (counter <= 4)
		{
			iTween.MoveTo (GameObject.Find ("item"+counter), iTween.Hash ("x", 2.8f, "y", -1.25f, "time", 1f, "easetype", iTween.EaseType.spring, "oncompleteparams", GameObject.Find ("item"+counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
		} 

		//  stack 2:
		else if (counter == 5)
		{
			iTween.MoveTo (GameObject.Find ("item"+counter), iTween.Hash ("x", 2.7f, "y", -1.91f, "time", 1f, "easetype", iTween.EaseType.spring, "oncompleteparams", GameObject.Find ("item"+counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
		}

		//stack 3:
		else if (counter == 6)
		{
			iTween.MoveTo (GameObject.Find ("item"+counter), iTween.Hash ("x", 2.8f, "y", -1.25f, "time", 1f, "easetype", iTween.EaseType.spring, "oncompleteparams", GameObject.Find ("item"+counter), "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
		}
		else
		{
			// Reached when counter becomes 7, after item6 leaves through objout.
			ladlemove ();
		}

	}

	//Adding Script
	void itemdg(GameObject item)
	{
		// Adds the two behaviours to whatever object just landed; the same callback serves the
		// items, ladle, rolling pin and sauce bottle.
		item.AddComponent<dg> ();
		item.AddComponent<jellyeffect> ();
		// Random.Range with int bounds excludes the upper one, so this picks randomsound1 to
		// randomsound9.
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
	}

	//Items rotation on board
	public void ItemsRot(GameObject othergameobject)
	{
		// Stored before any tween starts because the later callbacks read it instead of taking a
		// parameter.
		itemsgameobject = othergameobject;

		// item3 tilts to 80 degrees, item5 to 140, item6 and any other item to 60, while item7
		// skips pouring and goes straight to ladlemove.
		if (itemsgameobject.name == "item3")
		{
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 80f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		}
		//For Salt:
		else if (itemsgameobject.name == "item5")
		{
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 140f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		}
		else if (itemsgameobject.name == "item6")
		{
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 60f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		}
		else if(itemsgameobject.name == "item7")
		{
			ladlemove ();
		}
		else
		{
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 60f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "parplay", "oncompletetarget", this.gameObject));
		}
	}

	//Begin Particle:
	void parplay()
	{
		//For Salt:
		if (itemsgameobject.name == "item5")
		{
			// The salt is shaken with a 0.1 s ping-pong move that never ends by itself, so parstop
			// has to call iTween.Stop on it before rotating it back.
			iTween.MoveTo(itemsgameobject ,iTween.Hash("x", -0.91f , "y", -0.28f, "time",0.1f,"islocal",true,"easetype" , iTween.EaseType.easeInOutBounce ,"looptype", iTween.LoopType.pingPong));
			GameObject.Find ("foodpar5").GetComponent<ParticleSystem> ().Play ();
			SoundController.getsound (GameObject.Find ("saltsound"));
			// Salt ends on a fixed 3 s timer rather than a tween callback.
			Invoke ("parstop", 3f);
		} 

		else if (itemsgameobject.name == "item6")
		{
			// For water, the Invoke below calls parstop, as for salt, so this ScaleTo has no
			// "oncomplete"; both at about 3 s would run parstop twice.
			iTween.ScaleTo(GameObject.Find("bowlitem"+counter), iTween.Hash("x",1f, "y",1f, "time",2.5f,"delay",0.5f, "easeType",iTween.EaseType.linear,"oncomplete", "", "oncompletetarget", this.gameObject));
			GameObject.Find ("foodpar6").GetComponent<ParticleSystem> ().Play ();
			// jugwater drains the jug's water sprite while this pour runs.
			StartCoroutine (jugwater ());
			SoundController.getsound (GameObject.Find ("watersound"));
			Invoke ("parstop", 3f);
		}

		//Other items work:
		else
		{
			// Item N uses foodparN and bowlitemN here; parstop runs when the 0.5 s delay plus 2.5
			// s scale finish, about 3 s in.
			GameObject.Find ("foodpar"+counter).GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo(GameObject.Find("bowlitem"+counter), iTween.Hash("x",1f, "y",1f, "time",2.5f,"delay",0.5f, "easeType",iTween.EaseType.linear,"oncomplete", "parstop", "oncompletetarget", this.gameObject));
		}

	}

	//Water Jug 
	IEnumerator jugwater () 
	{
		// After 0.5 s the water height drops by 0.031 every 0.02 s from 2.13, with the width held
		// at 1.5. 68 ticks leave 2.13 - 2.108 = 0.022, and the 69th gives -0.009, which ends the
		// loop after about 1.4 s and stops the water sound.
		yield return new WaitForSeconds(0.5f);
		while (GameObject.Find ("water").GetComponent<SpriteRenderer> ().size.y >= 0f) 
		{
			reducesize += 0.031f;
			GameObject.Find ("water").GetComponent<SpriteRenderer> ().size = new Vector2 (1.5f, 2.13f - reducesize);
			yield return new WaitForSeconds (0.02f);
		}
		SoundController.soundOff (GameObject.Find ("watersound"));
	}

	//ParticleStop:
	void parstop()
	{
		// The particle system comes from counter, not from itemsgameobject, so the item's number
		// and counter must agree.
		GameObject.Find("foodpar"+counter).GetComponent<ParticleSystem>().Stop();

		//For spreading in bowl
		if (itemsgameobject.name == "item5")
		{
			// Ends the looping salt shake first; the shaker settles at -9 degrees, other items at
			// 0, and both paths hand the item to objout.
			iTween.Stop (itemsgameobject);
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", -9f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncompleteparams", itemsgameobject, "oncomplete", "objout", "oncompletetarget", this.gameObject));
			SoundController.soundOff (GameObject.Find ("saltsound"));
		}

		else
		{
			iTween.RotateTo (itemsgameobject, iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncompleteparams", itemsgameobject, "oncomplete", "objout", "oncompletetarget", this.gameObject));
		}

		// 0.2 s later the poured item, taken from itemsgameobject, is drawn at sorting order 50.
		Invoke("sortingorderset",0.2f);

	}

	//Object Out:
	public void objout(GameObject gameobjectout)
	{
		// Slides the item to x 7.61, then itemsmove brings the next item or, after item6, the
		// ladle.
		iTween.MoveTo (gameobjectout ,iTween.Hash("x", 7.61f ,"time",1f,"easetype" , iTween.EaseType.linear, "oncomplete","itemsmove", "oncompletetarget", this.gameObject));
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
	}

	//Object Out
	public void outobj(GameObject gameobjectout)
	{
		// The rolling pin exits to x 10 and leads to the sauce bottle; any other object exits to x
		// 7.61 and leads to rollingpanmove.
		if (gameobjectout.name == "rolling pin") 
		{
			iTween.MoveTo (gameobjectout ,iTween.Hash("x", 10f ,"time",1f,"easetype" , iTween.EaseType.linear, "oncomplete","saucebottlemove", "oncompletetarget", this.gameObject));
		} 
		else 
		{
			iTween.MoveTo (gameobjectout ,iTween.Hash("x", 7.61f ,"time",1f,"easetype" , iTween.EaseType.linear, "oncomplete","rollingpanmove", "oncompletetarget", this.gameObject));
		}
	}

	//Change Sorting Order:
	void sortingorderset()
	{
		itemsgameobject.GetComponent<SpriteRenderer> ().sortingOrder = 50;
	}

	//Move Ladle:
	void ladlemove()
	{
		iTween.MoveTo (GameObject.Find ("ladle") ,iTween.Hash("x", 3.06f , "y", -2.42f ,"time",1f,"easetype" , iTween.EaseType.easeOutBack, "oncompleteparams", GameObject.Find("ladle"), "oncomplete","itemdg", "oncompletetarget", this.gameObject ));
		// The bowl loses its collider, rigidbody, CollisionScript and PizzaCol here, and nothing
		// in this class adds them back.
		Destroy (GameObject.Find ("bowl").GetComponent<BoxCollider> ());
		Destroy (GameObject.Find ("bowl").GetComponent<Rigidbody> ());
		Destroy (GameObject.Find ("bowl").GetComponent<CollisionScript> ());
		Destroy (GameObject.Find ("bowl").GetComponent<PizzaCol> ());
	}

	//Move Rolling Pin:
	void rollingpanmove()
	{
		// Brings in the rolling pin base, then bowlDg gives the bowl the same behaviours the items
		// get.
		iTween.MoveTo (GameObject.Find ("rolling pin base") ,iTween.Hash("x", 4.18f  ,"time",1f,"easetype" , iTween.EaseType.spring , "oncomplete","bowlDg","oncompletetarget", this.gameObject ));

		//For Mixing Off:
		for (int p= 1; p<= 4; p++)
		{
			// Removes bowl layers 1 to 4 here and bowlitem6 below, so final mixture takes over as
			// the bowl's content.
			Destroy (GameObject.Find ("bowlitem" + p));
		}

		//Set Parent Of Mix with Bowl:
		GameObject.Find("final mixture").transform.parent = GameObject.Find ("bowl").transform;
		Destroy (GameObject.Find ("mixinglayers"));

		Destroy (GameObject.Find ("bowlitem6"));



	}

	//Script Rolling Pin And Bowl:
	void bowlDg()
	{
		GameObject.Find ("bowl").AddComponent<dg> ();
		GameObject.Find ("bowl").AddComponent<jellyeffect> ();
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
	}

	//Rot Bowl:
	public void bowlrot()
	{
		// Tilts the bowl to -71.6 degrees before bowpar pours it.
		iTween.RotateTo (GameObject.Find("bowl"), iTween.Hash ("z", -71.6f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "bowpar", "oncompletetarget", this.gameObject));
	}

	//For Bowl Par:
	void bowpar()
	{
		GameObject.Find("mixpar").GetComponent<ParticleSystem>().Play();
		// Over the same 2.5 s the mixture flattens to height 0 while dough 1 grows to full size.
		// Only the dough tween, which starts 0.3 s later and so ends last, moves on to
		// bowlparstop.
		iTween.ScaleTo(GameObject.Find("final mixture"), iTween.Hash("y",0f , "time",2.5f,"delay",0.2f, "easeType",iTween.EaseType.linear,"oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo(GameObject.Find("dough 1"), iTween.Hash("x",1f,"y",1f, "time",2.5f,"delay",0.5f, "easeType",iTween.EaseType.linear,"oncomplete", "bowlparstop", "oncompletetarget", this.gameObject));
	}

	//For Bowl Stop:
	void bowlparstop()
	{
		GameObject.Find("mixpar").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo (GameObject.Find("bowl"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "outbowl", "oncompletetarget", this.gameObject));
	}

	//Out Bowl:
	void outbowl()
	{
		// Slides the bowl out to x 8.44, then rolling brings in the rolling pin; the water sound
		// is stopped here as well.
		iTween.MoveTo (GameObject.Find("bowl") ,iTween.Hash("x", 8.44f  ,"time",1f,"easetype" , iTween.EaseType.easeInBack , "oncomplete","rolling", "oncompletetarget", this.gameObject ));
		SoundController.soundOff (GameObject.Find ("watersound"));
	}

	//Rolling Pin:
	void rolling()
	{
		iTween.MoveTo (GameObject.Find ("rolling pin") ,iTween.Hash("x", 1.57f , "y", -1.45f ,"time",1f,"easetype" , iTween.EaseType.easeOutBounce, "oncompleteparams", GameObject.Find("rolling pin"), "oncomplete","itemdg", "oncompletetarget", this.gameObject ));
		// dough 2 appears at full scale at once; assigning a Vector2 sets its z scale to 0.
		GameObject.Find ("dough 2").transform.localScale = new Vector2 (1f, 1f);
	}

	//Saucebottle Move:
	void saucebottlemove()
	{
		// As with other arrivals, the bottle goes through itemdg; the next step, saucebottlerot,
		// is not started by any tween here.
		iTween.MoveTo (GameObject.Find ("saucebottle") ,iTween.Hash("x", -0.06f ,"y",-1.36f ,"time",1f,"easetype" , iTween.EaseType.easeOutBounce, "oncompleteparams", GameObject.Find("saucebottle"), "oncomplete","itemdg", "oncompletetarget", this.gameObject ));
	}

	//SauceBottle Rot
	public void saucebottlerot()
	{
		iTween.RotateTo (GameObject.Find("saucebottle"), iTween.Hash ("z", -90f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "saucepar", "oncompletetarget", this.gameObject));
	}

	//SauceBottlePar
	void saucepar()
	{
		GameObject.Find("saucepar").GetComponent<ParticleSystem>().Play();
		// pansauce grows over 2.5 s after a 0.5 s delay, and its end stops the sauce particles
		// through sauceparstop.
		iTween.ScaleTo(GameObject.Find("pansauce"), iTween.Hash("x",1f,"y",1f, "time",2.5f,"delay",0.5f, "easeType",iTween.EaseType.linear,"oncomplete", "sauceparstop", "oncompletetarget", this.gameObject));
	}

	//SaucePar Stop:
	void sauceparstop()
	{
		GameObject.Find("saucepar").GetComponent<ParticleSystem>().Stop();
		// Turns the bottle upright; ousaucebottle then sends it to x 10, and chesemove brings the
		// cheese in.
		iTween.RotateTo (GameObject.Find("saucebottle"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic,  "oncomplete", "ousaucebottle", "oncompletetarget", this.gameObject));
	}

	//Out sauceBottle:
	void ousaucebottle()
	{
		iTween.MoveTo (GameObject.Find ("saucebottle"), iTween.Hash ("x", 10f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "chesemove", "oncompletetarget", this.gameObject));
	}

	//Cheese Move:
	void chesemove()
	{
		iTween.MoveTo (GameObject.Find ("cheese"), iTween.Hash ("x", 4.14f, "y", -1.04f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "chesebtntrue", "oncompletetarget", this.gameObject));
	}

	//Chees btn true:
	void chesebtntrue()
	{
		// Only now is the cheese button enabled; chesebtn turns it off again, so the toppings run
		// once.
		GameObject.Find("cheese").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("cheese").AddComponent<jellyeffect> ();
		SoundController.getsound (GameObject.Find ("randomsound" + Random.Range (1, 10)));
	}

	//End Scene:
	void endscene()
	{
		// Brings in the next arrow, places and plays the star particles, and plays the task sound;
		// once the arrow lands, nexteffect adds LeftArrowEffect to it.
		iTween.MoveTo (GameObject.Find ("nextarrow"), iTween.Hash ("x", 0.06f, "y", -0.07f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));
		GameObject.Find ("starpar2").transform.localPosition = new Vector2 (0.01f, 0.14f);
		GameObject.Find ("starpar2").GetComponent<ParticleSystem> ().Play ();
		SoundController.getsound (GameObject.Find ("tasksound"));
	}

	//Next arrow Effect:
	void nexteffect()
	{
		GameObject.Find ("nextarrow").AddComponent<LeftArrowEffect> ();
	}

	// Update is called once per frame
	void Update () {

	}

}
