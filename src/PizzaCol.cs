using UnityEngine;

public class PizzaCol : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	void OnTriggerEnter(Collider other) 
	{
		// An ingredient dropped on the bowl is locked over it and poured by PizzaMaking.
		if(this.name=="bowl" && other.tag=="Items")
		{ 
			other.transform.localScale=new Vector2(1,1);
			Destroy(other.GetComponent<dg>());
			Destroy(other.GetComponent<BoxCollider>());
			other.transform.localPosition=new Vector2(-0.81f,-0.08f);
			GameObject.Find ("Arrow").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			GameObject.Find ("PizzaMaking").GetComponent<PizzaMaking>().ItemsRot(other.gameObject);
		}
		// The bowl pours the dough and the sauce bottle the sauce onto the rolling pin base.
		if (this.name == "rolling pin base" && (other.name == "bowl" || other.name == "saucebottle")) 
		{
			Destroy (other.GetComponent<dg> ());
			Destroy (other.GetComponent<BoxCollider> ());
			if(other.name=="bowl")
			{
				other.transform.localPosition=new Vector2(2.9f,-0.6f);
				GameObject.Find ("PizzaMaking").GetComponent<PizzaMaking> ().bowlrot ();
			}
			else
			{
				other.transform.localPosition=new Vector2(3f,-0.5f);
				GameObject.Find ("PizzaMaking").GetComponent<PizzaMaking> ().saucebottlerot ();
			}
		}
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
