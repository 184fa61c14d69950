/*
 * Sets up the decoration step for the finished dish and then the level-complete dialog. Start
 * shows only the decoration root matching the GameManager selection flag; for every selection but
 * selbtn1 it slides in the sidebar and makes ditem1 to ditem4 draggable. checkDeco is public and
 * counts calls, and the fourth call opens the dialog. Its buttons fly in and spin, then become
 * usable and load a scene by build index. Bread starts the count at 3, so its dialog opens at
 * once.
 */
using UnityEngine;

public class Decoration : MonoBehaviour
{
    public GameObject breadDeco;
    public GameObject PestryDeco;
    public GameObject PieDeco;
    public GameObject DonutDeco;
    public GameObject PizzaDeco;

    bool checkend;
    int counter;
	void Start ()
    {
        AdsManager.Instance.HideBanner();
        GameObject.Find ("settingsbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Pausebtn").GetComponent<tk2dButton> ().enabled = true;
        GameObject.Find ("settingsbtn").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("Pausebtn").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
       
        // Stops the star particles and parks them at (100, 100), away from the play area, until
        // btnstop brings them back.
        GameObject.Find("starpar2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("starpar2").transform.localPosition = new Vector2(100, 100);
        // The final buttons stay disabled until btnstop enables them once their fly-in ends.
        for (int i=1; i<=3; i++) {
            GameObject.Find("finalbtn" + i).GetComponent<tk2dButton>().enabled = false;
        }
        counter = 0;
        checkend = false;
        if (GameManager.Instance.selbtn1)
        {
            breadDeco.SetActive(true);
            PestryDeco.SetActive(false);
            PieDeco.SetActive(false);
            DonutDeco.SetActive(false);
            PizzaDeco.SetActive(false);
            // Bread has no decorating: counter is set to 3 and checkDeco at once brings it to 4,
            // which opens the final dialog.
            counter = 3;
            checkDeco();
        }
       if (GameManager.Instance.selbtn2)
        {
            breadDeco.SetActive(false);
            PestryDeco.SetActive(true);
            PieDeco.SetActive(false);
            DonutDeco.SetActive(false);
            PizzaDeco.SetActive(false);
            basemove();
        }
        if (GameManager.Instance.selbtn3)
        {
            breadDeco.SetActive(false);
            PestryDeco.SetActive(false);
            PieDeco.SetActive(true);
            DonutDeco.SetActive(false);
            PizzaDeco.SetActive(false);
            basemove();
        }
        if (GameManager.Instance.selbtn4)
        {
            breadDeco.SetActive(false);
            PestryDeco.SetActive(false);
            PieDeco.SetActive(false);
            DonutDeco.SetActive(true);
            PizzaDeco.SetActive(false);
            basemove();
        }
        if (GameManager.Instance.selbtn5)
        {
            breadDeco.SetActive(false);
            PestryDeco.SetActive(false);
            PieDeco.SetActive(false);
            DonutDeco.SetActive(false);
            PizzaDeco.SetActive(true);
            basemove();
        }


    }

    private void basemove()
    {
        iTween.MoveTo(GameObject.Find("sidebar base"), iTween.Hash("x", -5.69f, "y", 0.87f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "itemdg", "oncompletetarget", this.gameObject));
    }

    private void itemdg()
    {
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("ditem" + i).AddComponent<dg>();
            GameObject.Find("ditem" + i).AddComponent<jellyeffect>();

        }
    }

    /// <summary>
    /// Each call adds one; only the call that reaches exactly 4 opens the dialog, after 0.2 s, and
    /// any later calls do nothing.
    /// </summary>
    public void checkDeco()
    {
        counter++;
        if (counter == 4)
        {
            Invoke("finaldialogemove", 0.2f);
        }
    }

    /// <summary>
    /// Moves the completion panel to the origin and flies the three buttons into a row at y 0.76
    /// while they scale to full size and spin in a looping rotation; the third button's move calls
    /// btnstop after 1 s.
    /// </summary>
    private void finaldialogemove()
    {
        GameObject.Find("level complete").transform.localPosition = new Vector2(0f, 0f);
        iTween.MoveTo(GameObject.Find("finalbtn1"), iTween.Hash("x", -2.47f, "y", 0.76f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("finalbtn2"), iTween.Hash("x", -0.59f, "y", 0.76f, "time", 1f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("finalbtn3"), iTween.Hash("x", 1.35f, "y", 0.76f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "btnstop", "oncompletetarget", this.gameObject));
        for (int i = 1; i<=3; i++)
        {
            iTween.ScaleTo(GameObject.Find("finalbtn" + i), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("finalbtn" + i), iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 1000f, "easeType", iTween.EaseType.linear));
        }

    }

    /// <summary>
    /// Stops all tweens on the buttons, ending the spin loops, straightens them and sets their
    /// collider size before enabling them. It then shows the stars and hides and disables the
    /// settings and pause buttons.
    /// </summary>
    private void btnstop()
    {
        for (int i = 1; i <= 3; i++)
        {
            iTween.Stop(GameObject.Find("finalbtn" + i));
            GameObject.Find("finalbtn" + i).transform.localRotation = Quaternion.Euler(0, 0, 0);

            GameObject.Find("finalbtn" + i).GetComponent<BoxCollider>().size = new Vector2(1.77f, 1.77f);
        }
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("finalbtn" + i).GetComponent<tk2dButton>().enabled = true;

            GameObject.Find("finalbtn" + i).AddComponent<ButtonEffect>();
        }
       
       GameObject.Find("starpar2").transform.localPosition = new Vector2(0.01f, 0.14f);
        GameObject.Find("settingsbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Pausebtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("settingsbtn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Pausebtn").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("starpar2").GetComponent<ParticleSystem>().Play();
        SoundController.getsound(GameObject.Find("tasksound"));
        // The Unity object check skips the completion call when no AdsManager instance exists.
        if (AdsManager.Instance)
        {
            AdsManager.Instance.OnGameComplete();
        }
    }

    /// <summary>
    /// Button 1 clears MainMenu.menucheck and loads scene 0, button 2 loads scene 1, and button 3
    /// sets menucheck and loads scene 0; any other number does nothing.
    /// </summary>
    private void finalbtns(int num)
    {
        if (num == 1) {
            MainMenu.menucheck = false;
			Application.LoadLevel (0);
		}

		if (num == 2) {
			Application.LoadLevel (1);
		}

		if (num == 3) {
			MainMenu.menucheck = true;
			Application.LoadLevel (0);
		}


	}


	void Update () {
	
	}
}
