/*
 * Runs the pie-making step as a chain of iTween animations. Each tween's oncomplete names the next
 * method, and the shared PieItem field holds the object being handled. itemmove advances counter
 * and slides item<counter> in, and itemdg makes it draggable. itemRot tilts an item, parplay plays
 * its pour, Rotback rights it, and outobj sends it off screen and back to itemmove. The
 * GameManager selbtn3 and selbtn4 flags decide whether the ladle step starts at counter 4 or 7;
 * after that the ladle, tray, bowl, oil bottle and next arrow follow in a fixed order. Every scene
 * object is found by name, so renaming one breaks the chain.
 */
using UnityEngine;

public class PieMaking : MonoBehaviour
{
    /// <summary>
    /// Number of the current item. Start sets it to 0, and each itemmove call adds one before
    /// picking item&lt;counter&gt;, so the first item is item1.
    /// </summary>
    private int counter;
    /// <summary>
    /// Object currently in the tilt and pour chain. itemdg, itemRot and bowlrot overwrite it, and
    /// later callbacks read it, so a new call before a chain ends redirects its remaining steps.
    /// </summary>
    public GameObject PieItem;

    // Use this for initialization
    void Start()
    {
        // Re-enables the settings and pause buttons and restores them to opaque white.
        GameObject.Find("settingsbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Pausebtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("settingsbtn").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Pausebtn").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

		AdsManager.Instance.HideBanner();
        counter = 0;
        // Starts the chain: counter becomes 1, so item1 takes the final else branch.
        itemmove();
    }

    public void itemmove()
    {
        // Example: counter 1 moves item1 to (2.31, -2.1), and 2 and 3 have their own targets. With
        // selbtn3, counter 4 calls ladlemove. With selbtn4, items 4 to 6 slide in and counter 7
        // calls ladlemove. With neither flag, item4 takes the else branch.
        counter++;

        if (counter == 2)
        {
            // oncompleteparams hands the found item to itemdg, so it knows which object to make
            // draggable.
            iTween.MoveTo(GameObject.Find("item" + counter), iTween.Hash("x", 1.79f, "y", -1.86f, "time", 1f, "easetype",
            iTween.EaseType.spring, "oncompleteparams", GameObject.Find("item" + counter), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        }
        else if (counter == 3)
        {
            iTween.MoveTo(GameObject.Find("item" + counter), iTween.Hash("x", 1.79f, "y", -1.4f, "time", 1f, "easetype",
            iTween.EaseType.easeOutBounce, "oncompleteparams", GameObject.Find("item" + counter), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        }
        else if (counter == 4 && GameManager.Instance.selbtn3)
        {
            ladlemove();
        }
        else if (counter == 4 && GameManager.Instance.selbtn4)
        {
            iTween.MoveTo(GameObject.Find("item" + counter), iTween.Hash("x", 1.79f, "y", -1.4f, "time", 1f, "easetype",
            iTween.EaseType.easeOutBounce, "oncompleteparams", GameObject.Find("item" + counter), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        }
        else if (counter == 5 && GameManager.Instance.selbtn4)
        {
            iTween.MoveTo(GameObject.Find("item" + counter), iTween.Hash("x", 1.79f, "y", -1.4f, "time", 1f, "easetype",
            iTween.EaseType.spring, "oncompleteparams", GameObject.Find("item" + counter), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        }
        else if (counter == 6 && GameManager.Instance.selbtn4)
        {
            iTween.MoveTo(GameObject.Find("item" + counter), iTween.Hash("x", 1.79f, "y", -1.4f, "time", 1f, "easetype",
            iTween.EaseType.spring, "oncompleteparams", GameObject.Find("item" + counter), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        }
        else if (counter == 7 && GameManager.Instance.selbtn4)
        {
            ladlemove();
        }
        else
        {
            iTween.MoveTo(GameObject.Find("item" + counter), iTween.Hash("x", 2.31f, "y", -2.1f, "time", 1f, "easetype",
            iTween.EaseType.easeOutBounce, "oncompleteparams", GameObject.Find("item" + counter), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        }
    }

    /// <summary>
    /// Used both for pie items and for the ladle. The sound is one of randomsound1 to randomsound9,
    /// because the integer Random.Range excludes its upper bound.
    /// </summary>
    void itemdg(GameObject item)
    {
        PieItem = item;
        PieItem.AddComponent<dg>();
        PieItem.AddComponent<jellyeffect>();
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));
    }

    /// <summary>
    /// Called by PieCol when an item is dropped in the bowl. The tilt angle depends on the item,
    /// and item2 plays its effect straight away without tilting.
    /// </summary>
    public void itemRot(GameObject item)
    {
        // item3, item4 and item6 tilt to 60 degrees, item5 to 70, and any other name, such as
        // item1, to 50. Every tilt then continues in parplay.
        PieItem = item;
        if (PieItem.name == "item3")
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", 60f, "time", 1f, "easeType",
            iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item2")
        {
            parplay();
        }
        else if (PieItem.name == "item4")
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", 60f, "time", 1f, "easeType",
            iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item5")
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", 70f, "time", 1f, "easeType",
            iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item6")
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", 60f, "time", 1f, "easeType",
            iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", gameObject));
        }
        else
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", 50f, "time", 1f, "easeType",
            iTween.EaseType.easeInOutElastic, "oncomplete", "parplay", "oncompletetarget", gameObject));
        }
        // Plays as the tilt starts, and also for item2, which skips the tilt.
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));
    }

    void parplay()
    {
        // item1 moves its first four children in local space, staggered at 0, 0.1, 0.3 and 0.5 s.
        // Only the last one triggers Rotback, so the chain waits for the slowest child, and the
        // item needs at least four children.
        if (PieItem.name == "item1")
        {
            iTween.MoveTo(PieItem.transform.GetChild(0).gameObject, iTween.Hash("x", -2.8f, "y", 0.67f, "time", 1f, "islocal", true, "easetype",
                iTween.EaseType.easeInOutBack));
            iTween.MoveTo(PieItem.transform.GetChild(1).gameObject, iTween.Hash("x", -2.63f, "y", 0.36f, "time", 1f, "delay", 0.1f, "islocal", true, "easetype",
                iTween.EaseType.easeInOutBack));
            iTween.MoveTo(PieItem.transform.GetChild(2).gameObject, iTween.Hash("x", -2.44f, "y", 0.12f, "time", 1f, "delay", 0.3f, "islocal", true, "easetype",
                iTween.EaseType.easeInOutBack));
            iTween.MoveTo(PieItem.transform.GetChild(3).gameObject, iTween.Hash("x", -2.22f, "y", -0.02f, "time", 1f, "delay", 0.5f, "islocal", true, "easetype",
                iTween.EaseType.easeInOutBack, "oncomplete", "Rotback", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item2")
        {
            // The egg shells rotate apart, the shells and omelette become opaque, and the omelette
            // moves and grows. This branch ends in omletshow rather than Rotback, so item2 is
            // never rotated back or sent out through outobj.
            iTween.RotateTo(GameObject.Find("egg crack 1"), iTween.Hash("z", -15f, "time", 0.7f, "easeType",
               iTween.EaseType.spring));
            iTween.RotateTo(GameObject.Find("egg crack 2"), iTween.Hash("z", 15f, "time", 0.7f, "easeType",
              iTween.EaseType.spring));
            GameObject.Find("egg crack 1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("egg crack 2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("pieomlet1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            iTween.MoveTo(GameObject.Find("pieomlet1"), iTween.Hash("x", -1.53f, "y", -1.77f, "time", 1f, "delay", 0.2,
               "easetype", iTween.EaseType.spring, "oncomplete", "omletshow", "oncompletetarget", gameObject));
            iTween.ScaleTo(GameObject.Find("pieomlet1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.7f, "delay", 0.2,
               "easetype", iTween.EaseType.linear));
            SoundController.getsound(GameObject.Find("eggsound"));
        }
        else if (PieItem.name == "item3")
        {
            // For items 3 to 6, the item's particle system starts and bowlitem<n> grows to scale 1
            // over 2.5 s. Rotback stops the particles when the growth finishes.
            GameObject.Find("foodpar3").GetComponent<ParticleSystem>().Play();
            iTween.ScaleTo(GameObject.Find("bowlitem3"), iTween.Hash("y", 1f, "time", 2.5f, "delay", 0.2,
               "easetype", iTween.EaseType.linear, "oncomplete", "Rotback", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item4")
        {
            GameObject.Find("foodpar4").GetComponent<ParticleSystem>().Play();
            iTween.ScaleTo(GameObject.Find("bowlitem4"), iTween.Hash("y", 1f, "time", 2.5f, "delay", 0.4,
               "easetype", iTween.EaseType.linear, "oncomplete", "Rotback", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item5")
        {
            GameObject.Find("foodpar5").GetComponent<ParticleSystem>().Play();
            iTween.ScaleTo(GameObject.Find("bowlitem5"), iTween.Hash("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.4,
               "easetype", iTween.EaseType.linear, "oncomplete", "Rotback", "oncompletetarget", gameObject));
        }
        else if (PieItem.name == "item6")
        {
            GameObject.Find("foodpar6").GetComponent<ParticleSystem>().Play();
            // Unlike items 3 to 5, this scale tween has no delay.
            iTween.ScaleTo(GameObject.Find("bowlitem6"), iTween.Hash("y", 1f, "time", 2.5f, 
               "easetype", iTween.EaseType.linear, "oncomplete", "Rotback", "oncompletetarget", gameObject));
        }
    }

    void Rotback()
    {
        // Stops the particles started in parplay for items 3 to 6. Any other name reaches the else
        // branch.
        if (PieItem.name == "item3")
        {
            GameObject.Find("foodpar3").GetComponent<ParticleSystem>().Stop();
        }
        else if (PieItem.name == "item4")
        {
            GameObject.Find("foodpar4").GetComponent<ParticleSystem>().Stop();
        }
        else if (PieItem.name == "item5")
        {
            GameObject.Find("foodpar5").GetComponent<ParticleSystem>().Stop();
        }
        else if (PieItem.name == "item6")
        {
            GameObject.Find("foodpar6").GetComponent<ParticleSystem>().Stop();
        }
        else
        {
			for (int i = 1; i <= 4; i++)
			{
                // The four cheese sprites are reparented under PieMaking, so later moves of
                // PieItem no longer carry them.
                GameObject.Find("cheese sprite " + i).transform.parent = GameObject.Find("PieMaking").transform;
			}
		}
        // Once upright, PieItem is passed to outobj as its parameter.
        iTween.RotateTo(PieItem, iTween.Hash("z", 0f, "time", 1f, "easeType",
        iTween.EaseType.easeInOutElastic, "oncomplete", "outobj", "oncompleteparams", PieItem, "oncompletetarget", gameObject));
    }

    public void outobj(GameObject getobj)
    {
        // The ladle leaves to x 7.61 and brings in the tray. Any other object leaves to x 10.12
        // and calls itemmove for the next item. The else branch moves PieItem, which is the same
        // object Rotback passed in.
        if (getobj.name == "ladle")
        {
            iTween.MoveTo(getobj, iTween.Hash("x", 7.61f, "time", 1f, "easetype",
            iTween.EaseType.linear, "oncomplete", "traymove", "oncompletetarget", gameObject));
        }
        else
        {
            iTween.MoveTo(PieItem, iTween.Hash("x", 10.12f, "time", 1f, "easetype",
             iTween.EaseType.linear, "oncomplete", "itemmove", "oncompletetarget", gameObject));
        }
    }

    public void omletshow()
    {
        // Parenting shell 2 under shell 1 lets a single MoveTo carry both shells off screen before
        // itemmove continues.
        GameObject.Find("egg crack 2").transform.parent = GameObject.Find("egg crack 1").transform;
        iTween.MoveTo(GameObject.Find("egg crack 1"), iTween.Hash("x", -8.32f, "time", 1f,
           "easetype", iTween.EaseType.easeInBack, "oncomplete", "itemmove", "oncompletetarget", gameObject));

        // Stops the egg sound started in parplay.
        SoundController.soundOff(GameObject.Find("eggsound"));
    }

    /// <summary>
    /// The bowl's collider, rigidbody and PieCol are removed here, so the bowl stops
    /// reacting to items before it becomes draggable in bowlDg.
    /// </summary>
    void ladlemove()
    {
        // The ladle slides in and becomes draggable through itemdg.
        iTween.MoveTo(GameObject.Find("ladle"), iTween.Hash("x", 3.06f, "y", -2.42f, "time", 1f, "easetype",
           iTween.EaseType.easeOutBack, "oncompleteparams", GameObject.Find("ladle"), "oncomplete", "itemdg", "oncompletetarget", gameObject));
        Destroy(GameObject.Find("bowl").GetComponent<BoxCollider>());
        Destroy(GameObject.Find("bowl").GetComponent<Rigidbody>());
        Destroy(GameObject.Find("bowl").GetComponent<PieCol>());
    }

    void traymove()
    {
        // The tray slides in, and bowlDg then makes the bowl draggable.
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", 3f, "y", -2.21f, "time", 1f, "easetype",
           iTween.EaseType.easeOutBounce, "oncomplete", "bowlDg", "oncompletetarget", gameObject));
    }

    void bowlDg()
    {
        GameObject.Find("bowl").AddComponent<dg>();
        GameObject.Find("bowl").AddComponent<jellyeffect>();
        // The final mixture is reparented under the bowl, so it tilts with the bowl in bowlrot.
        GameObject.Find("final mixture").transform.parent = GameObject.Find("bowl").transform;
        // The intermediate layers and cheese sprites are destroyed; bowlitem3 always goes, and
        // bowlitem4 to 6 go only in the selbtn4 recipe.
        Destroy(GameObject.Find("mixinglayers"));
        Destroy(GameObject.Find("bowlitem3"));
        for (int i = 1; i <= 4; i++)
        {
            Destroy(GameObject.Find("cheese sprite " + i));
        }
        if (GameManager.Instance.selbtn4)
        {
            for (int i = 4; i <= 6; i++)
            {
                Destroy(GameObject.Find("bowlitem" + i));
            }
        }
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));
    }

    public void bowlrot(GameObject bowlgameobject)
    {
        // The bowl tips to -60 degrees and anything else tips to -80. bowlpar then branches on the
        // same name.
        PieItem = bowlgameobject;
        if (PieItem.name == "bowl")
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", -60f, "time", 1f, "easeType",
            iTween.EaseType.linear, "oncomplete", "bowlpar", "oncompletetarget", gameObject));
        }
        else
        {
            iTween.RotateTo(PieItem, iTween.Hash("z", -80f, "time", 1f, "easeType",
            iTween.EaseType.linear, "oncomplete", "bowlpar", "oncompletetarget", gameObject));
        }
    }

    void bowlpar()
    {
        // The bowl pours: the tray mixture grows while the final mixture shrinks to y 0, and the
        // chain runs bowlparstop, bowlout, bottleoilmove and bottloildg. Anything else pours oil,
        // and its chain runs oliveparstop, olivebottleout and endscene. The oil bottle only
        // appears after the bowl has been poured.
        if (PieItem.name == "bowl")
        {
            GameObject.Find("mixpar").GetComponent<ParticleSystem>().Play();
            iTween.ScaleTo(GameObject.Find("mixture in tray"), iTween.Hash("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.7f,
               "easeType", iTween.EaseType.linear, "oncomplete", "bowlparstop", "oncompletetarget", gameObject));
            iTween.ScaleTo(GameObject.Find("final mixture"), iTween.Hash("y", 0f, "time", 2.5f, "delay", 0.5f,
                "easeType", iTween.EaseType.linear));
        }
        else
        {
            GameObject.Find("oliveoilpar").GetComponent<ParticleSystem>().Play();
            iTween.ScaleTo(GameObject.Find("oil in tray"), iTween.Hash("x", 1f, "y", 1f, "time", 2.5f, "delay", 0.7f,
                "easeType", iTween.EaseType.linear, "oncomplete", "oliveparstop", "oncompletetarget", gameObject));
        }
    }

    void oliveparstop()
    {
        // Stops the oil particles before rotating the bottle upright and sending it out.
        GameObject.Find("oliveoilpar").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(PieItem, iTween.Hash("z", 0f, "time", 1f, "easeType",
            iTween.EaseType.linear, "oncomplete", "olivebottleout", "oncompletetarget", gameObject));
    }

    void bowlparstop()
    {
        // Stops the mixture particles before the bowl rights itself and leaves.
        GameObject.Find("mixpar").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(PieItem, iTween.Hash("z", 0f, "time", 1f, "easeType",
            iTween.EaseType.linear, "oncomplete", "bowlout", "oncompletetarget", gameObject));
    }

    void bowlout()
    {
        // The bowl leaves to x 8.2, and the oil bottle is then brought in.
        iTween.MoveTo(PieItem, iTween.Hash("x", 8.2f, "time", 1f, "easetype",
            iTween.EaseType.easeInBack, "oncomplete", "bottleoilmove", "oncompletetarget", gameObject));
    }

    void bottleoilmove()
    {
        iTween.MoveTo(GameObject.Find("bottleoil"), iTween.Hash("x", -2.29f, "y", -1.86f, "time", 1f, "easetype",
            iTween.EaseType.spring, "oncomplete", "bottloildg", "oncompletetarget", gameObject));
    }

    void bottloildg()
    {
        // The oil bottle becomes draggable the same way itemdg does it for pie items.
        GameObject.Find("bottleoil").AddComponent<dg>();
        GameObject.Find("bottleoil").AddComponent<jellyeffect>();
        SoundController.getsound(GameObject.Find("randomsound" + Random.Range(1, 10)));
    }

    void olivebottleout()
    {
        // The bottle leaves to x 8.2 and ends the scene.
        iTween.MoveTo(PieItem, iTween.Hash("x", 8.2f, "time", 1f, "easetype",
           iTween.EaseType.easeInBack, "oncomplete", "endscene", "oncompletetarget", gameObject));
    }

    void endscene()
    {
        iTween.MoveTo(GameObject.Find("nextarrow"), iTween.Hash("x", 0.06f, "y", -0.07f, "time", 1f, "easetype",
           iTween.EaseType.easeOutBack, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
        // starpar2 is placed at a fixed local position before it plays, alongside the tasksound
        // cue.
        GameObject.Find("starpar2").transform.localPosition = new Vector2(0.01f, 0.14f);
        GameObject.Find("starpar2").GetComponent<ParticleSystem>().Play();
        SoundController.getsound(GameObject.Find("tasksound"));
    }

    void nexteffect()
    {
        // The arrow effect is added only after the arrow has landed, so it does not clash with the
        // move tween.
        GameObject.Find("nextarrow").AddComponent<LeftArrowEffect>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
