/*
 * Controls the cooking scene's stage panels and its settings and pause boards. On start it either
 * shows a loading object for 4 s and then the chosen making panel, or shows that panel at once,
 * with the GameManager selbtn flags choosing it. next moves on to the stove panel, and next1 moves
 * from there to the decoration panel. The boards are shown by moving them to (0, 0) and hidden by
 * parking them at (100, 100), and x <= 10 tells whether one is showing. Pausing sets
 * Time.timeScale and checkDrag together, and every way out of a board restores both.
 */
using UnityEngine;

public class Scene2 : MonoBehaviour {

	/// <summary>
	/// Stage panels; Start or stoploading switches on one making panel from the selbtn flags.
	/// </summary>
	public GameObject breadmaking;
	public GameObject stovescene;
	public GameObject PestryMaking;
	public GameObject DonutMaking;
	public GameObject PizzaMaking;
	public GameObject PieMaking;
	public GameObject Decoration;
	public GameObject loading;
	/// <summary>
	/// Two-state toggles where 1 means off; buttonsoundon and buttonmusicon cycle them 0 to 1 and
	/// back to 0.
	/// </summary>
	int soundcounter;
	int musiccounter;
	public Sprite musicON;
	public Sprite musicOff;
	public Sprite soundON;
	public Sprite soundOff;
	// Use this for initialization
	void Start () 
	{
		// Hidden first so it shows only while loadingcheck is set.
		loading.SetActive (false);
		if (GameManager.Instance.loadingcheck) 
		{
			loading.SetActive (true);
			// The panel choice waits for stoploading, so until then the panels keep the state the
			// scene loaded with.
			Invoke ("stoploading", 4f);
		} 
		else
		{
			// Each flag is checked without else, so when several are true the last one checked
			// wins; selbtn2 and selbtn5 together show PizzaMaking. With none true, no panel is
			// changed.
			if (GameManager.Instance.selbtn1) 
			{
				breadmaking.SetActive (true);
				stovescene.SetActive (false);
				PestryMaking.SetActive (false);
				DonutMaking.SetActive (false);
				PizzaMaking.SetActive (false);
				PieMaking.SetActive (false);
				Decoration.SetActive (false);
			} 
			if (GameManager.Instance.selbtn2) 
			{
				breadmaking.SetActive (false);
				stovescene.SetActive (false);
				PestryMaking.SetActive (true);
				DonutMaking.SetActive (false);
				PizzaMaking.SetActive (false);
				PieMaking.SetActive (false);
				Decoration.SetActive (false);
			}
			if (GameManager.Instance.selbtn3) 
			{
				breadmaking.SetActive (false);
				stovescene.SetActive (false);
				PestryMaking.SetActive (false);
				DonutMaking.SetActive (false);
				PizzaMaking.SetActive (false);
				PieMaking.SetActive (true);
				Decoration.SetActive (false);
			}
			if (GameManager.Instance.selbtn4) 
			{
				breadmaking.SetActive (false);
				stovescene.SetActive (false);
				PestryMaking.SetActive (false);
				DonutMaking.SetActive (true);
				PizzaMaking.SetActive (false);
				PieMaking.SetActive (false);
				Decoration.SetActive (false);
			} 
			if (GameManager.Instance.selbtn5) 
			{
				breadmaking.SetActive (false);
				stovescene.SetActive (false);
				PestryMaking.SetActive (false);
				DonutMaking.SetActive (false);
				PizzaMaking.SetActive (true);
				PieMaking.SetActive (false);
				Decoration.SetActive (false);
			}
		}

		GameObject.Find ("settingsbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Pausebtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("settingsbtn").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("Pausebtn").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);

		// A mute kept from before this load starts its toggle at 1, with the off sprite showing.
		soundcounter = GameManager.Instance.checksound ? 1 : 0;
		// 1 when music is already off, so the first press turns it back on.
		musiccounter = GameObject.Find ("bgsound").GetComponent<AudioSource>().enabled ? 0 : 1;
		GameObject.Find ("button sound on").GetComponent<SpriteRenderer> ().sprite = soundcounter == 1 ? soundOff : soundON;
		GameObject.Find ("button music on").GetComponent<SpriteRenderer> ().sprite = musiccounter == 1 ? musicOff : musicON;
		// Both boards start parked at (100, 100), the hidden position the x <= 10 checks test
		// against.
		GameObject.Find ("settings").transform.localPosition = new Vector2 (100f, 100f);
		GameObject.Find ("Pause").transform.localPosition = new Vector2 (100f, 100f);
	}

	void stoploading()
	{
		loading.SetActive (false);
		// Cleared so that a later Start shows the panel directly.
		GameManager.Instance.loadingcheck = false;
		if (GameManager.Instance.selbtn1) {
			breadmaking.SetActive (true);
			stovescene.SetActive (false);
			PestryMaking.SetActive (false);
			DonutMaking.SetActive (false);
			PizzaMaking.SetActive (false);
			PieMaking.SetActive (false);
			Decoration.SetActive (false);
		} 
		if (GameManager.Instance.selbtn2) 
		{
			breadmaking.SetActive (false);
			stovescene.SetActive (false);
			PestryMaking.SetActive (true);
			DonutMaking.SetActive (false);
			PizzaMaking.SetActive (false);
			PieMaking.SetActive (false);
			Decoration.SetActive (false);
		}
		if (GameManager.Instance.selbtn3) 
		{
			breadmaking.SetActive (false);
			stovescene.SetActive (false);
			PestryMaking.SetActive (false);
			DonutMaking.SetActive (false);
			PizzaMaking.SetActive (false);
			PieMaking.SetActive (true);
			Decoration.SetActive (false);
		}
		if (GameManager.Instance.selbtn4) 
		{
			breadmaking.SetActive (false);
			stovescene.SetActive (false);
			PestryMaking.SetActive (false);
			DonutMaking.SetActive (true);
			PizzaMaking.SetActive (false);
			PieMaking.SetActive (false);
			Decoration.SetActive (false);
		} 
		if (GameManager.Instance.selbtn5) {
			breadmaking.SetActive (false);
			stovescene.SetActive (false);
			PestryMaking.SetActive (false);
			DonutMaking.SetActive (false);
			PizzaMaking.SetActive (true);
			PieMaking.SetActive (false);
			Decoration.SetActive (false);
		}

	}
	void next() 
	{
		// Parks the next arrow at (-9.97, -0.07) and strips its LeftArrowEffect and iTween, which
		// stops its motion.
		GameObject.Find("nextarrow").transform.localPosition = new Vector2(-9.97f ,-0.07f);
		Destroy (GameObject.Find ("nextarrow").GetComponent<LeftArrowEffect> ());
		iTween.Stop (GameObject.Find ("nextarrow"));
		Destroy(GameObject.Find("nextarrow").GetComponent<iTween>());
		GameObject.Find("starpar2").GetComponent<ParticleSystem>().Stop();
		// Every making panel goes off and the stove panel comes on, while Decoration is left as it
		// is.
		breadmaking.SetActive(false);
		PestryMaking.SetActive(false);
		PieMaking.SetActive(false);
		DonutMaking.SetActive(false);
		PizzaMaking.SetActive(false);
		stovescene.SetActive(true);
		SoundController.soundOff (GameObject.Find ("Firesound"));
	}

	void next1() 
	{
		GameObject.Find("nextarrow1").transform.localPosition = new Vector2(-9.97f ,-0.07f);
		Destroy (GameObject.Find ("nextarrow1").GetComponent<LeftArrowEffect> ());
		iTween.Stop (GameObject.Find ("nextarrow1"));
		Destroy(GameObject.Find("nextarrow1").GetComponent<iTween>());
		GameObject.Find("starpar2").GetComponent<ParticleSystem>().Stop();
		SoundController.soundOff (GameObject.Find ("Firesound"));
		// Stove to decoration is the step after next.
		stovescene.SetActive (false);
		Decoration.SetActive (true);
	}

	// Setting Pop Show:
	void settings()
	{
		GameObject.Find ("settings").transform.localPosition = new Vector2 (0f, 0f);
		// Closes the pause board if it is showing, so only one board is up at a time.
		if (GameObject.Find ("Pause").transform.localPosition.x <= 10f)
		{
			GameObject.Find ("Pause").transform.localPosition = new Vector2 (100f, 100f);
		}
		AdsManager.Instance.OnSettings ();
	}

	//Cross Button In Setting Board:
	void buttoncross()
	{
		GameObject.Find ("settings").transform.localPosition = new Vector2 (100f, 100f);
		// Closing settings always clears checkDrag and resumes time, even when settings was opened
		// without pausing.
		GameManager.Instance.checkDrag = false;
		Time.timeScale = 1f;
	}

	//Button Sound ON:
	void buttonsoundon()
	{
		// Each press flips the state: going from 0 to 1 mutes (checksound true, off sprite), and
		// reaching 2 unmutes and wraps back to 0.
		soundcounter++;
		if (soundcounter == 1) 
		{
			GameObject.Find ("button sound on").GetComponent<SpriteRenderer> ().sprite = soundOff;
			GameManager.Instance.checksound = true;

		}

		if (soundcounter == 2) 
		{
			GameObject.Find ("button sound on").GetComponent<SpriteRenderer> ().sprite = soundON;
			GameManager.Instance.checksound = false;
			soundcounter = 0;
		}
	}

	//Button Music ON:
	void buttonmusicon()
	{
		// Same cycle for music, but it switches the bgsound AudioSource instead of a flag.
		musiccounter++;
		if (musiccounter == 1) 
		{
			GameObject.Find ("button music on").GetComponent<SpriteRenderer> ().sprite = musicOff;
			
			GameObject.Find ("bgsound").GetComponent<AudioSource>().enabled = false;

		}

		if (musiccounter == 2) 
		{
			GameObject.Find ("button music on").GetComponent<SpriteRenderer> ().sprite = musicON;
			GameObject.Find ("bgsound").GetComponent<AudioSource>().enabled = true;
			musiccounter = 0;
		}
	}

	void Pausebtn()
	{
		if (GameObject.Find ("settings").transform.localPosition.x <= 10f) 
		{
			GameObject.Find ("settings").transform.localPosition = new Vector2 (100f, 100f);
		}
		GameManager.Instance.checkDrag = true;
		GameObject.Find ("Pause").transform.localPosition = new Vector2(0f ,0f);
		// A time scale of 0 also halts Invoke timers and WaitForSeconds, which run on scaled time.
		Time.timeScale = 0f;
	}

	// Pause button to Off
	void continuegame()
	{
		GameManager.Instance.checkDrag = false;
		GameObject.Find ("Pause").transform.localPosition = new Vector2 (100f, 100f);
		Time.timeScale = 1f;
	}

	//Home Menu Page
	void home()
	{
		MainMenu.menucheck = false;
		GameManager.Instance.checkDrag = false;
		// Time scale is reset before loading because it carries over into the next scene.
		Time.timeScale = 1f;
		Application.LoadLevel (0);
	}

	//Restart
	void reply()
	{
		Time.timeScale = 1f;
		GameManager.Instance.checkDrag = false;
		// Loads scene 1 with time running and dragging cleared.
		Application.LoadLevel (1);
	}

	void Update () 
	{
	
	}
}
