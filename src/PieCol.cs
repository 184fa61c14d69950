/*
 * Snaps pie ingredients into the bowl, and the bowl onto the tray, the same way CollisionScript
 * does for bread, with PieMaking as the receiver. Anything entering the bowl gets unit scale and
 * loses its dg and BoxCollider. Only objects tagged pie are then placed by name, hide piearrow1
 * and go to PieMaking.itemRot. traymix objects entering the tray are placed and passed to
 * PieMaking.bowlrot.
 */
using UnityEngine;

public class PieCol : MonoBehaviour {
    
	// Use this for initialization
	void Start () 
	{
	
	}
	void OnTriggerEnter(Collider other) 
	{
		if(this.name=="bowl")
		{ 
			// These steps run before the tag check, so a non-pie object touching the bowl also
			// loses its dg and collider but is never placed or passed on.
			other.transform.localScale=new Vector2(1,1);
			Destroy(other.GetComponent<dg>());
			Destroy(other.GetComponent<BoxCollider>());
			if(other.tag=="pie")
			{
				if(other.name=="item1")
				{
					GameObject.Find ("piearrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					other.GetComponent<SpriteRenderer>().sortingOrder=2;
					// item1 must have at least four children; each one drops 50 sorting orders.
					for(int m=0;m<=3;m++)
					{
						other.transform.GetChild(m).GetComponent<SpriteRenderer>().sortingOrder-=50;
					}
					other.transform.localPosition=new Vector2(0.36f,-0.08f);
				}
				if(other.name=="item2")
				{
					GameObject.Find ("piearrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					// item2 is parked at (100, 100) instead of being shown in the bowl.
					other.transform.localPosition=new Vector2(100,100);
				}
				if(other.name=="item3")
				{
					GameObject.Find ("piearrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					other.transform.localPosition=new Vector2(0.592f,-0.64f);
					other.GetComponent<SpriteRenderer>().sortingOrder=4;
				}
				if(other.name=="item4")
				{
					GameObject.Find ("piearrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					other.transform.localPosition=new Vector2(0.15f,-0.709f);
					other.GetComponent<SpriteRenderer>().sortingOrder=4;
				}
				if(other.name=="item5")
				{
					GameObject.Find ("piearrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					other.transform.localPosition=new Vector2(0.46f,-0.97f);
					other.GetComponent<SpriteRenderer>().sortingOrder=4;
				}
				if(other.name=="item6")
				{
					GameObject.Find ("piearrow1").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					other.transform.localPosition=new Vector2(0.18f,-0.81f);
					other.GetComponent<SpriteRenderer>().sortingOrder=4;
				}
				GameObject.Find ("PieMaking").GetComponent<PieMaking>().itemRot(other.gameObject);
			}

		}
		if (this.name == "tray" && other.tag == "traymix") {
						Destroy (other.GetComponent<dg> ());
						Destroy (other.GetComponent<BoxCollider> ());
						other.transform.localScale = new Vector2 (1, 1);
						// The tray branch hides breakArrow2, the same arrow that the bread tray
						// hides.
						GameObject.Find ("breakArrow2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			if(other.name=="bowl")
			{
				other.GetComponent<SpriteRenderer>().sortingOrder=14;
				for(int m=0;m<=1;m++)
				{
					other.transform.GetChild(m).GetComponent<SpriteRenderer>().sortingOrder-=50;
				}
				other.transform.localPosition=new Vector2(1.08f,-0.21f);
			}
			else
			{
				other.transform.localPosition=new Vector2(1.276f,-1.076f);
			}
						GameObject.Find ("PieMaking").GetComponent<PieMaking> ().bowlrot (other.gameObject);
		}
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
