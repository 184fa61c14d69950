/*
 * Snaps ingredients dropped into the bowl, and the bowl dropped onto the tray, into fixed places
 * for the bread recipe. Items and oil objects entering the object named bowl are placed by name
 * and selbtn flags, lose their dg and BoxCollider, get unit scale, hide breakArrow1 and go to
 * Breadmaking.ItemsRot. traymix objects entering the tray are placed the same way, hide
 * breakArrow2 and go to Breadmaking.bowlrot.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	}
	void OnTriggerEnter(Collider other) 
	{
		if(this.name=="bowl")
		{
			if(other.gameObject.tag=="Items")
			{
				// This is an else-if chain, so the first match wins: item6 with both selbtn1 and
				// selbtn2 set goes to (2.12, -0.02). Items with no matching case go to the default
				// spot.
				if(other.name=="item3")
				{
					other.transform.localPosition=new Vector2(0.48f,-0.08f);
				}
				else if(other.name=="item6" && GameManager.Instance.selbtn1==true)
				{
					other.transform.localPosition=new Vector2(2.12f,-0.02f);
				}
				else if(other.name=="item6" && GameManager.Instance.selbtn2==true)
				{
					other.transform.localPosition=new Vector2(1.56f,-0.24f);
				}
				else if(other.name=="item7" && GameManager.Instance.selbtn2==true)
				{
					other.transform.localPosition=new Vector2(1.56f,-0.24f);
				}
				else if(other.name=="item8" && GameManager.Instance.selbtn2==true)
				{
					other.transform.localPosition=new Vector2(100,100);
				}
				else
				{
					other.transform.localPosition=new Vector2(1.56f,-0.659f);
				}
				Destroy(other.GetComponent<dg>());
				// Without its collider the item raises no more trigger events, so it cannot be
				// snapped a second time.
				Destroy(other.GetComponent<BoxCollider>());
				other.transform.localScale=new Vector2(1,1);
				GameObject.Find("breakArrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("BreakMaking").GetComponent<Breadmaking>().ItemsRot(other.gameObject);
			}

			if(other.gameObject.tag=="oil")
			{
				if(other.name=="item4")
				{
					other.transform.localPosition=new Vector2(-2.402f,-0.625f);
				}
				else
				{
					// These are two separate ifs: when both flags are set selbtn2's spot wins, and
					// when neither is set the oil stays where it was dropped.
					if(GameManager.Instance.selbtn1==true)
					{
						other.transform.localPosition=new Vector2(-1.756f,-0.782f);
					}
					if(GameManager.Instance.selbtn2==true)
					{
						other.transform.localPosition=new Vector2(1.83f,-0.61f);
					}
				}
				Destroy(other.GetComponent<dg>());
				Destroy(other.GetComponent<BoxCollider>());
				other.transform.localScale=new Vector2(1,1);
				GameObject.Find("breakArrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				GameObject.Find("BreakMaking").GetComponent<Breadmaking>().ItemsRot(other.gameObject);
			}
		}

		if (this.name == "tray" && other.tag == "traymix") {
						Destroy (other.GetComponent<dg> ());
						Destroy (other.GetComponent<BoxCollider> ());
						other.transform.localScale = new Vector2 (1, 1);
						GameObject.Find ("breakArrow2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			if(other.name=="bowl")
			{
				other.GetComponent<SpriteRenderer>().sortingOrder=14;
				// Moves the bowl's first two children 50 sorting orders back; the bowl needs at
				// least two children or GetChild throws.
				for(int m=0;m<=1;m++)
				{
					other.transform.GetChild(m).GetComponent<SpriteRenderer>().sortingOrder-=50;
				}
				other.transform.localPosition=new Vector2(1.637f,-0.047f);
			}
			else
			{
				other.transform.localPosition=new Vector2(1.76f,-0.909f);
			}
						GameObject.Find ("BreakMaking").GetComponent<Breadmaking> ().bowlrot (other.gameObject);
				}
	}
	// Update is called once per frame
	void Update () 
	{

	}
}
