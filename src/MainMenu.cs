/*
 * Runs the main menu scene. On start it shows the ad banner and clears the five level-selection
 * flags on GameManager. It then either plays the intro animation of the play, rate and more
 * buttons, or shows the selection panel directly when the static menucheck flag is set. The
 * buttons are found by name ("play", "rateus", "more") and stay disabled while they animate or
 * while the exit popup is open. Each selbtn handler leaves exactly one GameManager flag true, sets
 * loadingcheck and loads scene 1, where later code reads the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene loads. False means the animated menu is shown;
    /// true means Start goes straight to the selection panel.
    /// </summary>
    public static bool menucheck = false;
    /// <summary>
    /// Local position the play button tweens to in btnsmovein.
    /// </summary>
    public Vector2 playbtnpos;
    public Vector2 ratebtnpos;
    public Vector2 morebtnpos;
    public GameObject Menu;
    public GameObject selection;
	public GameObject exitPopUp;
	public GameObject moreGamesCanvas;

    /// <summary>
    /// Moved by the Movecomp1 and Movecomp2 callbacks. Their anchoredPosition at call time is each
    /// tween's start, and targetpos1 and targetpos2 are the ends.
    /// </summary>
    public RectTransform Uicom1, Uicom2;
    public Vector2 targetpos1, targetpos2;

    // Use this for initialization
    void Start()
    {
        AdsManager.Instance.ShowBanner();

        // Clear every selection flag so a choice made on an earlier visit does not carry over.
        GameManager.Instance.selbtn1 = false;
        GameManager.Instance.selbtn2 = false;
        GameManager.Instance.selbtn3 = false;
        GameManager.Instance.selbtn4 = false;
        GameManager.Instance.selbtn5 = false;
		exitPopUp.SetActive (false);

        if (menucheck == false)
        {
            Menu.SetActive(true);
            selection.SetActive(false);

			// The buttons stay disabled until btntrue runs after the intro tweens, so a tap cannot
			// fire mid-animation.
			GameObject.Find ("play").GetComponent<Button> ().enabled = false;
			GameObject.Find ("rateus").GetComponent<Button> ().enabled = false;
			GameObject.Find ("more").GetComponent<Button> ().enabled = false;

            btnsmovein();
        }
        else
        {
            Menu.SetActive(false);
            selection.SetActive(true);
        }
    }

    void btnsmovein()
    {
        // Play moves by LeanTween. Rate and more use iTween.ValueTo to interpolate a Vector2 that
        // the onupdate callbacks apply to Uicom1 and Uicom2, staggered by 0.1 s and 0.5 s.
        LeanTween.moveLocal(GameObject.Find("play"), playbtnpos, 1f).
                                setEase(LeanTweenType.easeOutBounce);

      iTween.ValueTo(GameObject.Find("rateus"), iTween.Hash("from", Uicom1.anchoredPosition,
         "to", targetpos1, "time", 1f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBack,
         "onupdate", "Movecomp1", "onupdatetarget", gameObject));

       iTween.ValueTo(GameObject.Find("more"), iTween.Hash("from", Uicom2.anchoredPosition,
            "to", targetpos2, "time", 1f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBack,
            "onupdate", "Movecomp2", "onupdatetarget", gameObject));

        // 1.5 s matches the longest tween: the more button starts at 0.5 s and runs 1 s.
        Invoke("btntrue", 1.5f);
    }

    /// <summary>
    /// iTween calls this each frame by name, so its parameter must be a Vector2 to match the
    /// interpolated type.
    /// </summary>
    void Movecomp1(Vector2 pos)
    {
		Uicom1.anchoredPosition = pos;
    }

    void Movecomp2(Vector2 pos)
    {
        Uicom2.anchoredPosition = pos;
    }

    void btntrue()
    {
		// The effects are added only once the buttons have settled, so they do not fight the move
		// tweens.
		GameObject.Find("play").AddComponent<jellyeffect>();
		GameObject.Find("rateus").AddComponent<ButtonEffect>();
        GameObject.Find("more").AddComponent<ButtonEffect>();

        GameObject.Find("play").GetComponent<Button>().enabled = true;
		GameObject.Find ("rateus").GetComponent<Button> ().enabled = true;
		GameObject.Find ("more").GetComponent<Button> ().enabled = true;
    }

    public void playbtn()
    {
        // Reloads scene 0 with menucheck true, so Start shows the selection panel instead of the
        // animated menu.
        Application.LoadLevel(0);
        menucheck = true;
       
    }

    public void rateusbtn()
    {
        // Opens the store listing for this app's own identifier.
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    public void morebtn()
    {
		moreGamesCanvas.SetActive(true);
	}

    /// <summary>
    /// selbtn1 to selbtn5 differ only in which flag ends up true. AdsManager is tested through
    /// Unity's implicit bool, so a missing instance just skips the ad call.
    /// </summary>
    public void selbtn1()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.OnLoadingGameplay();
        }

        GameManager.Instance.selbtn1 = true;
        GameManager.Instance.selbtn2 = false;
        GameManager.Instance.selbtn3 = false;
        GameManager.Instance.selbtn4 = false;
        GameManager.Instance.selbtn5 = false;

        GameManager.Instance.loadingcheck = true;

        Application.LoadLevel(1);
    }

    public void selbtn2()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.OnLoadingGameplay();
        }

        GameManager.Instance.selbtn2 = true;
        GameManager.Instance.selbtn1 = false;
        GameManager.Instance.selbtn3 = false;
        GameManager.Instance.selbtn4 = false;
        GameManager.Instance.selbtn5 = false;

        GameManager.Instance.loadingcheck = true;

        Application.LoadLevel(1);
    }
    public void selbtn3()
	{
        if (AdsManager.Instance)
        {
            AdsManager.Instance.OnLoadingGameplay();
        }

		GameManager.Instance.selbtn3 = true;
		GameManager.Instance.selbtn2 = false;
		GameManager.Instance.selbtn1 = false;
		GameManager.Instance.selbtn4 = false;
		GameManager.Instance.selbtn5 = false;

		GameManager.Instance.loadingcheck = true;

		Application.LoadLevel(1);
	}
    public void selbtn4()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.OnLoadingGameplay();
        }

        GameManager.Instance.selbtn4 = true;
        GameManager.Instance.selbtn2 = false;
        GameManager.Instance.selbtn3 = false;
        GameManager.Instance.selbtn1 = false;
        GameManager.Instance.selbtn5 = false;

        GameManager.Instance.loadingcheck = true;

        Application.LoadLevel(1);
    }
    public void selbtn5()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.OnLoadingGameplay();
        }

        GameManager.Instance.selbtn5 = true;
        GameManager.Instance.selbtn2 = false;
        GameManager.Instance.selbtn3 = false;
        GameManager.Instance.selbtn4 = false;
        GameManager.Instance.selbtn1 = false;

        GameManager.Instance.loadingcheck = true;

        Application.LoadLevel(1);
    }

    public void exitnow()
    {
        Application.Quit();
    }
    /// <summary>
    /// Undoes exitbtn: the three menu buttons are re-enabled and the popup is hidden.
    /// </summary>
    public void notexit()
    {
		GameObject.Find ("play").GetComponent<Button> ().enabled = true;
		GameObject.Find ("rateus").GetComponent<Button> ().enabled = true;
		GameObject.Find ("more").GetComponent<Button> ().enabled = true;
		exitPopUp.SetActive (false);
	}

	public void exitbtn()
	{
		// The buttons are disabled so they cannot be pressed behind the exit popup.
		AdsManager.Instance.OnExit();

			GameObject.Find ("play").GetComponent<Button> ().enabled = false;
			GameObject.Find ("rateus").GetComponent<Button> ().enabled = false;
			GameObject.Find ("more").GetComponent<Button> ().enabled = false;
        
		exitPopUp.SetActive (true);
    }

    public void Prev_morebtn()
    {
        moreGamesCanvas.SetActive(false);
	}

    // Update is called once per frame
    void Update()
    {

    }
}
