/*
 * A target with no movement code that takes hits from tama or tama3. Each hit lowers score.tstep,
 * and when hitpoint reaches 0 it spawns bp, atama and doutai and destroys itself.
 */
using UnityEngine;

public class enemy_dammy : MonoBehaviour {
	public Transform dead;
	public Transform dead2;
	public GameObject bp;
	public GameObject atama;
	public GameObject doutai;
	public GameObject hibana;



	private float hitpoint = 1f;


	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

	
	}


	void OnCollisionEnter(Collision collision){

		// score.tstep drops by 1 on every such hit, including the one that kills; with hitpoint 1,
		// the first hit kills.
		if (collision.gameObject.tag == "tama" | collision.gameObject.tag == "tama3" ) {
			shake ();
			hitpoint = hitpoint - 1f;
			score.tstep = score.tstep - 1;
			if (hitpoint <= 0f) {
				sibou ();
			}
		}
	}


	public void shake(){

		float amount = 0.06f;

		iTween.ShakePosition(gameObject,iTween.Hash("x",amount,"y",amount,"islocal",true,"time",0.2f));




	}

	public void sibou(){
		Instantiate(bp, dead.position, dead.rotation);
		Instantiate(atama, dead2.position, dead2.rotation);
		Instantiate(doutai, transform.position, transform.rotation);

		Destroy (gameObject);


	}


}
