/*
 * Moves an enemy in a straight line across the field and reacts to collisions by tag. Start picks
 * one of four travel directions from the spawn position. Update re-applies a velocity each frame
 * whose speed rises with score.roop, and switches the tag and muki once the enemy reaches the
 * centre axis. OnCollisionEnter uses muki and hitpoint to choose between shaking, setting
 * mainGame.bom_t, scoring and calling sibou, which spawns three prefabs, decrements score.num and
 * destroys the object.
 */
using UnityEngine;

public class enemy2 : MonoBehaviour {

	public Transform dead;
	public Transform dead2;
	public Transform raypoint;
	public Transform raypoint2;
	public Transform raypoint3;
	public Transform raypoint4;
	public GameObject bp;

	public GameObject hibana;
	public GameObject atama;
	public GameObject doutai;

	private int houkou;
	private float speed_front = 2.75f;
	private float speed_up;
	private float speed_side;

	/// <summary>
	/// A tama hit costs 1 and a tama2 hit costs 0.5, so 1.5 takes two tama hits (1.5, 0.5, -0.5) or
	/// three tama2 hits.
	/// </summary>
	private float hitpoint = 1.5f;
	/// <summary>
	/// Minimum seconds between counted tama2 hits; next holds the Time.time that must be passed
	/// before another one counts.
	/// </summary>
	private float suki = 0.5f;
	private float next;

	public static int kill;

	private int muki;



	// Use this for initialization
	void Start () {

		// The spawn side sets houkou: x < -6 gives 0 (moves +x), x > 6 gives 2 (moves -x), z > 6
		// gives 1 (moves -z), and anything else gives 3 (moves +z).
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
		// Speed rises by 0.25 per score.roop level from 2.75 and is capped at 3.5 for roop 3 and
		// above; a negative roop keeps the previous speed.
		switch (score.roop) {

		case 0:
			speed_front = 2.75f;
			break;
		case 1:
			speed_front = 3f;
			break;
		case 2:
			speed_front = 3.25f;
			break;
		}

		if (score.roop >= 3) {
			speed_front = 3.5f;
		}

		// Velocity is overwritten every frame, so any deflection from a collision is undone on the
		// next frame, and the unassigned speed_up and speed_side stay 0.
		switch (houkou) {
				case 0:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_front, speed_up, speed_side);

			// Once the enemy reaches x = 0, the tag becomes enemy3_ and muki 1, and from then on
			// tama hits reduce hitpoint.
			if (this.transform.position.x >= 0f) {
				tag = "enemy3_";
				muki = 1;
			}	
			break;			
				case 1:
					GetComponent<Rigidbody> ().velocity = new Vector3(speed_side, speed_up, speed_front * -1);
			if (this.transform.position.z <= 0f) {
				tag = "enemy3_";
				muki = 1;

			}		
			break;
				case 2:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_front * -1, speed_up, speed_side);
			if (this.transform.position.x <= 0f) {
				tag = "enemy3_";
				muki = 1;
				}		
			break;
				case 3:
			GetComponent<Rigidbody> ().velocity = new Vector3(speed_side, speed_up, speed_front);
			if(this.transform.position.z>=0f){
				tag = "enemy3_";
				muki = 1;

			}	
			break;
		}

	}

	void OnCollisionEnter(Collision collision){
		// Contact with any of these tags ends this enemy through sibou without adding to
		// score.point.
		if (collision.gameObject.tag == "enemy2" | collision.gameObject.tag =="enemy3"|collision.gameObject.tag =="enemy4"|collision.gameObject.tag =="bom"|collision.gameObject.tag == "tama3"| collision.gameObject.tag == "enemy3_" | collision.gameObject.tag == "enemy4_") {
			sibou ();
		}

		if (collision.gameObject.tag == "tama") {
			// While muki is still 0, a tama hit only sets mainGame.bom_t to 3 and shakes the
			// enemy, and deals no damage.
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
			// Rate limit: a hit at 2.0 s sets next to 2.5 s, so contacts at 2.3 s or exactly 2.5 s
			// are ignored.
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


		if (collision.gameObject.tag == "enemy" |collision.gameObject.tag == "sld" | collision.gameObject.tag == "Player") {
			shake ();
		} 

		// Leaving through the deadzone lowers score.num but spawns no prefabs and gives no points.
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


		// Death effects: bp spawns at dead, atama at dead2 and doutai at this object's own
		// position and rotation.
		Instantiate(bp, dead.position, dead.rotation);
		Instantiate(atama, dead2.position, dead2.rotation);
		Instantiate(doutai, transform.position, transform.rotation);


		score.num = score.num-1;

		Destroy (gameObject);


	}



}
