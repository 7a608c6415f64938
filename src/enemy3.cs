/*
 * Moves an enemy in a straight line across the field with a little more speed and less hitpoint
 * than its enemy2 counterpart. Start fixes the direction from the spawn position. Update sets the
 * velocity every frame from score.roop and, after the centre is crossed, retags the object enemy4_
 * and sets muki to 1. OnCollisionEnter turns tags into damage, shakes or death via sibou, and
 * sibou spawns three prefabs, lowers score.num and destroys the object.
 */
using UnityEngine;

public class enemy3 : MonoBehaviour {

	public Transform dead;
	public Transform dead2;
	public GameObject bp;

	public GameObject hibana;
	public GameObject atama;
	public GameObject doutai;

	private int houkou;
	private float speed_front = 3.25f;
	private float speed_up;
	private float speed_side;

	/// <summary>
	/// With 1 point, one counted tama hit or two tama2 hits (1, 0.5, 0) bring it to 0.
	/// </summary>
	private float hitpoint = 1f;
	private float suki = 0.5f;
	private float next;
	private int muki;



	// Use this for initialization
	void Start () {

		// x < -6 gives houkou 0 (+x), x > 6 gives 2 (-x), z > 6 gives 1 (-z), otherwise 3 (+z).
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
		// 3.25 plus 0.25 per score.roop level, with 4 for roop 3 and above; other values keep the
		// last speed.
		switch (score.roop) {

		case 0:
			speed_front = 3.25f;
			break;
		case 1:
			speed_front = 3.5f;
			break;
		case 2:
			speed_front = 3.75f;
			break;
		}

		if (score.roop >= 3) {
			speed_front = 4f;
		}



		// Re-applied each frame, so collisions cannot bend the path for more than a frame.
		switch (houkou) {
				case 0:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_front, speed_up, speed_side);

			// From x = 0 onward the tag is enemy4_ and muki is 1, which lets tama hits deal
			// damage.
			if (this.transform.position.x >= 0f) {
				tag = "enemy4_";
				muki = 1;
			}	
			break;			
				case 1:
					GetComponent<Rigidbody> ().velocity = new Vector3(speed_side, speed_up, speed_front * -1);
			if (this.transform.position.z <= 0f) {
				tag = "enemy4_";
				muki = 1;

			}		
			break;
				case 2:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_front * -1, speed_up, speed_side);
			if (this.transform.position.x <= 0f) {
				tag = "enemy4_";
				muki = 1;
			}		
			break;
				case 3:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_side, speed_up, speed_front);
			if(this.transform.position.z>=0f){
				tag = "enemy4_";
				muki = 1;

			}	
			break;
		}

	}

	void OnCollisionEnter(Collision collision){
		// These tags destroy this enemy with no score, while enemy3 and enemy3_ contacts further
		// down only shake it.
		if (collision.gameObject.tag == "enemy2" | collision.gameObject.tag =="enemy4"|collision.gameObject.tag == "tama3" | collision.gameObject.tag =="bom" | collision.gameObject.tag == "enemy4_") {
			sibou ();
		}

		if (collision.gameObject.tag == "tama") {
			// Before the centre is crossed, a tama hit sets mainGame.bom_t to 3 instead of
			// removing hitpoint.
			if (muki == 0) {
				mainGame.bom_t = 3;
				shake ();
			} else {

				shake ();
				hitpoint = hitpoint - 1;
				if (hitpoint <= 0) {
					score.point = score.point + 10;
					sibou ();
				}
			}
		}

		if (collision.gameObject.tag == "tama2") {
			// A tama2 hit counts only once more than suki (0.5 s) has passed since the last
			// counted one.
			if (Time.time > next) {
				next = Time.time + suki;
				shake ();
				hitpoint = hitpoint - 0.5f;
				if (hitpoint <= 0) {
					score.point = score.point + 10;
					sibou ();
				}
			}
		}


		if (collision.gameObject.tag == "player" |collision.gameObject.tag == "enemy" | collision.gameObject.tag == "sld" | collision.gameObject.tag == "enemy3" | collision.gameObject.tag == "enemy3_")  {
			shake ();
		} 

		// A deadzone exit decrements score.num and destroys the enemy without effects or points.
		if (collision.gameObject.tag == "deadzone") {
			score.num = score.num-1;
			Destroy (gameObject);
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

		score.num = score.num-1;

		Destroy (gameObject);


	}



}
