/*
 * Runs the oven step. Start prepares the scene and picks which tray to show from the selbtn flags.
 * Later, one of baking, bakingdonuts or bakingpizza disables the tray's button and moves and
 * shrinks the tray into place. iTween's oncomplete then starts a coroutine that fades the cooked
 * sprite in, after which the tray slides back down. endscene then plays particles and slides in
 * the next arrow, and nexteffect makes that arrow bounce. Every step works on finaltray as Start
 * left it.
 */
using UnityEngine;
using System.Collections;

public class StoveScript : MonoBehaviour
{
	public GameObject finaltray1;
	public GameObject finaltray2;
	public GameObject finaltray3;
	public GameObject finaltray4;
	/// <summary>
	/// Index 0 is used for selbtn1 and index 1 for selbtn2, so finalsprites and bakesprites each
	/// need at least two entries.
	/// </summary>
	public Sprite[ ] finalsprites;
	public Sprite[ ] bakesprites;
	/// <summary>
	/// The tray that every later step acts on; if no selbtn flag is true, Start leaves it as it
	/// was.
	/// </summary>
	public GameObject finaltray;
	void Start () {
		AdsManager.Instance.HideBanner ();
		// Each Find here needs an active object with exactly that name, or the chained
		// GetComponent call throws.
		GameObject.Find("settingsbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Pausebtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("settingsbtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		GameObject.Find("Pausebtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		SoundController.getsound (GameObject.Find ("Firesound"));
		GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Stop();
		// Parks the stars at (100, 100) until endscene moves them back and plays them.
		GameObject.Find("starpar2").transform.localPosition = new Vector2(100,100);
		// These ifs are independent, so with several flags true each block runs and the last one
		// wins: if selbtn2 and selbtn4 are both true, finaltray3 is shown, while the sprites keep
		// selbtn2's pair.
		if (GameManager.Instance.selbtn1==true) 
		{
			finaltray1.SetActive (true);
			finaltray2.SetActive (false);
			finaltray3.SetActive (false);
			finaltray4.SetActive (false);
			finaltray = finaltray1;
			GameObject.Find("mixture in tray").GetComponent<SpriteRenderer>().sprite=finalsprites[0];
			GameObject.Find("finalbake").GetComponent<SpriteRenderer>().sprite=bakesprites[0];
		}

		// Uses the same tray as selbtn1 and differs only in the second sprite pair.
		if (GameManager.Instance.selbtn2==true) 
		{
			finaltray1.SetActive (true);
			finaltray2.SetActive (false);
			finaltray3.SetActive (false);
			finaltray4.SetActive (false);
			finaltray = finaltray1;
			GameObject.Find("mixture in tray").GetComponent<SpriteRenderer>().sprite=finalsprites[1];
			GameObject.Find("finalbake").GetComponent<SpriteRenderer>().sprite=bakesprites[1];
			
		}

		// From here on no sprite is swapped, so the tray keeps the scene's own sprites.
		if (GameManager.Instance.selbtn3==true) 
		{
			finaltray2.SetActive	(true);
			finaltray1.SetActive (false);
			finaltray3.SetActive (false);
			finaltray4.SetActive (false);
			finaltray = finaltray2;
			
		}

		if (GameManager.Instance.selbtn4==true) 
		{
			finaltray2.SetActive	(false);
			finaltray1.SetActive (false);
			finaltray3.SetActive (true);
			finaltray4.SetActive (false);
			finaltray = finaltray3;

		}

		if (GameManager.Instance.selbtn5==true) 
		{
			finaltray2.SetActive	(false);
			finaltray1.SetActive (false);
			finaltray3.SetActive (false);
			finaltray4.SetActive (true);
			finaltray = finaltray4;
			
		}
	}
	void baking()
	{

		// Disabling the button keeps a second tap from starting the sequence again.
		finaltray.GetComponent<tk2dButton>().enabled=false;
		iTween.Stop(finaltray);
		// Only MoveTo names a callback: startbaking runs on this object when the one-second move
		// ends, as the parallel scale to 0.55 also finishes.
		iTween.MoveTo(finaltray,iTween.Hash("x",0.03f,"y",0.01f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","startbaking","oncompletetarget",this.gameObject));
		iTween.ScaleTo(finaltray,iTween.Hash("x",0.55f,"y",0.55f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","","oncompletetarget",this.gameObject));
	}
	void startbaking()
	{
		StartCoroutine (bakingitem());

	}
	IEnumerator bakingitem()
	{
		yield return new WaitForSeconds (0.05f);
		// Adds 0.01 alpha to the tray's second child every 0.05 seconds while alpha is at most 1;
		// from 0 that takes about a hundred steps, roughly five seconds, or longer when frames run
		// slow.
		while(finaltray.transform.GetChild(1).GetComponent<SpriteRenderer>().color.a<=1)
		{
			finaltray.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,finaltray.transform.GetChild(1).GetComponent<SpriteRenderer>().color.a+0.01f);
			yield return new WaitForSeconds (0.05f);
		}
		// The tray slides down to y -2.07 and back to full scale, and endscene runs when it
		// arrives.
		iTween.MoveTo(finaltray,iTween.Hash("x",0.03f,"y",-2.07f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","endscene","oncompletetarget",this.gameObject));
		iTween.ScaleTo(finaltray,iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","","oncompletetarget",this.gameObject));
		// The integer Random.Range excludes its maximum, so one of randomsound1 to randomsound9
		// plays.
		SoundController.getsound (GameObject.Find ("randomsound"+Random.Range(1,10)));
	}
	/// <summary>
	/// Same sequence as baking, but its coroutine fades four donut sprites.
	/// </summary>
	void bakingdonuts()
	{
		
		finaltray.GetComponent<tk2dButton>().enabled=false;
		iTween.Stop(finaltray);
		iTween.MoveTo(finaltray,iTween.Hash("x",0.03f,"y",0.01f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","startbakingdonuts","oncompletetarget",this.gameObject));
		iTween.ScaleTo(finaltray,iTween.Hash("x",0.55f,"y",0.55f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","","oncompletetarget",this.gameObject));
	}
	void startbakingdonuts()
	{
		StartCoroutine (bakingitemdonuts());
		
	}
	IEnumerator bakingitemdonuts()
	{
		yield return new WaitForSeconds (0.05f);
		// Only the first donut's alpha ends the loop. The unbraced for covers just the next line,
		// which raises donuts 1 to 4 each from its own alpha at every step.
		while(GameObject.Find("bakeddonut raw 1").GetComponent<SpriteRenderer>().color.a<=1)
		{
			for(int m=1;m<=4;m++)
			GameObject.Find("bakeddonut raw "+m).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("bakeddonut raw "+m).GetComponent<SpriteRenderer>().color.a+0.01f);
			yield return new WaitForSeconds (0.05f);
		}
		iTween.MoveTo(finaltray,iTween.Hash("x",0.03f,"y",-2.07f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","endscene","oncompletetarget",this.gameObject));
		iTween.ScaleTo(finaltray,iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","","oncompletetarget",this.gameObject));
		SoundController.getsound (GameObject.Find ("randomsound"+Random.Range(1,10)));
		
	}
	/// <summary>
	/// Same sequence again for pizza, fading the object named pizzacoked.
	/// </summary>
	void bakingpizza()
	{
		
		finaltray.GetComponent<tk2dButton>().enabled=false;
		iTween.Stop(finaltray);
		iTween.MoveTo(finaltray,iTween.Hash("x",0.03f,"y",0.01f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","startbakingpizza","oncompletetarget",this.gameObject));
		iTween.ScaleTo(finaltray,iTween.Hash("x",0.55f,"y",0.55f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","","oncompletetarget",this.gameObject));
	}
	void startbakingpizza()
	{
		StartCoroutine (bakingpizzaitems());
		
	}
	IEnumerator bakingpizzaitems()
	{
		yield return new WaitForSeconds (0.05f);
		while(GameObject.Find("pizzacoked").GetComponent<SpriteRenderer>().color.a<=1)
		{

				GameObject.Find("pizzacoked").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("pizzacoked").GetComponent<SpriteRenderer>().color.a+0.01f);
			yield return new WaitForSeconds (0.05f);
		}
		iTween.MoveTo(finaltray,iTween.Hash("x",0.03f,"y",-2.07f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","endscene","oncompletetarget",this.gameObject));
		iTween.ScaleTo(finaltray,iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.easeInOutQuart,"oncomplete","","oncompletetarget",this.gameObject));
		SoundController.getsound (GameObject.Find ("randomsound"+Random.Range(1,10)));
		
	}
	void endscene()
	{
		// Slides nextarrow1 in with spring easing; nexteffect runs once it arrives.
		iTween.MoveTo(GameObject.Find("nextarrow1"),iTween.Hash("x",0.06f,"y",-0.07f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find("starpar2").transform.localPosition = new Vector2(0.01f, 0.14f);
		GameObject.Find ("starpar2").GetComponent<ParticleSystem>().Play();
		SoundController.getsound (GameObject.Find ("tasksound"));
	}
	void nexteffect()
	{
		// The component is added only after the slide ends, so LeftArrowEffect's Start takes the
		// arrived position as the base of its bounce.
		GameObject.Find("nextarrow1").AddComponent<LeftArrowEffect>();
	}
	void Update () {
	
	}
}
