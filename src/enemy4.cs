/*
 * Moves an enemy in a straight line across the field at a speed that rises with score.roop, and it
 * has no hitpoint. Its travel direction is chosen once in Start from the spawn position. In
 * OnCollisionEnter, tama2 contacts (rate-limited by suki) and player contacts only shake it, and a
 * deadzone contact decrements score.num and destroys it.
 */
using UnityEngine;




public class enemy4 : MonoBehaviour {

	public Transform dead;
	public Transform dead2;
	public GameObject bp;

	public GameObject hibana;
	public GameObject atama;
	public GameObject doutai;

	private int houkou;
	private float speed_front = 6f;
	private float speed_up;
	private float speed_side;
	private float suki = 0.5f;
	private float next;


	// Use this for initialization
	void Start () {

		// x < -6 gives +x travel, x > 6 gives -x, z > 6 gives -z, and anything else gives +z.
		if (this.transform.position.x <-6) {
			houkou = 0;
		} else if (this.transform.position.x > 6) {
			houkou = 2;
		} else if (this.transform.position.z > 6) {
			houkou = 1;
		} else {
			houkou = 3;
		}



	}

	// Update is called once per frame
	void Update () {
		// 6 plus 0.25 per score.roop level, with 6.75 for roop 3 and above.
		switch (score.roop) {

		case 0:
			speed_front = 6f;
			break;
		case 1:
			speed_front = 6.25f;
			break;
		case 2:
			speed_front = 6.5f;
			break;
		}

		if (score.roop >= 3) {
			speed_front = 6.75f;
		}

		// This enemy has no retagging or muki, so its tag never changes while it moves.
		switch (houkou) {
				case 0:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_front, speed_up, speed_side);
			break;			
				case 1:
					GetComponent<Rigidbody> ().velocity = new Vector3(speed_side, speed_up, speed_front * -1);
			break;
				case 2:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_front * -1, speed_up, speed_side);
			break;
				case 3:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_side, speed_up, speed_front);
			break;
		}

	}

	void OnCollisionEnter(Collision collision){
		

		if (collision.gameObject.tag == "tama2") {
			// tama2 contacts less than suki seconds apart do not shake it again.
			if (Time.time > next) {
				next = Time.time + suki;
				shake ();
			}
		}


		if (collision.gameObject.tag == "player" ) {
			shake ();
		} 

		if (collision.gameObject.tag == "deadzone") {
			score.num = score.num-1;
			Destroy (gameObject);
		} 

	}


	public void shake(){

		float amount = 0.06f;

		iTween.ShakePosition(gameObject,iTween.Hash("x",amount,"y",amount,"islocal",true,"time",0.2f));




	}



	/// <summary>
	/// Spawns bp at dead, atama at dead2 and doutai at its own pose, then lowers score.num and
	/// destroys the object.
	/// </summary>
	public void sibou(){


		Instantiate(bp, dead.position, dead.rotation);
		Instantiate(atama, dead2.position, dead2.rotation);
		Instantiate(doutai, transform.position, transform.rotation);


		score.num = score.num-1;

		Destroy (gameObject);


	}



}
