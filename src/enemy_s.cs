/*
 * Moves an enemy in a straight line from its spawn side, and unlike the other walkers its speed
 * falls as score.roop rises. OnCollisionEnter destroys it on contact with other enemies, sld or
 * bom, or once tama, tama3 or tama2 damage uses up hitpoint. Each of those paths lowers score.num
 * before calling sibou, which only spawns bp and destroys the object.
 */
using UnityEngine;

public class enemy_s : MonoBehaviour {

	public Transform dead;
	public GameObject bp;
	public GameObject hibana;

	private int houkou;
	private float speed_front = 4f;
	private float speed_up;
	private float speed_side;

	private float hitpoint = 1f;
	private float suki = 0.5f;
	private float next;



	// Use this for initialization
	void Start () {

		// x < -6 gives +x travel, x > 6 gives -x, z > 6 gives -z, and otherwise +z.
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
		// Speed falls with score.roop: 4, 3.85, 3.75, then 3.65 for roop 3 and above.
		switch (score.roop) {

		case 0:
			speed_front = 4f;
			break;
		case 1:
			speed_front = 3.85f;
			break;
		case 2:
			speed_front = 3.75f;
			break;
		}

		if (score.roop >= 3) {
			speed_front = 3.65f;

		}

		// Velocity is set every frame and speed_up and speed_side stay 0, so it keeps moving along
		// a single axis.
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
		// Contact with these tags destroys it without points, and score.num is decremented here
		// because sibou does not touch it.
		if (collision.gameObject.tag == "enemy" | collision.gameObject.tag =="enemy2"| collision.gameObject.tag =="enemy3"|collision.gameObject.tag =="sld"|collision.gameObject.tag == "bom") {
			score.num = score.num - 1;
			sibou ();
		}

		// There is no muki gate here, so tama and tama3 hits deal damage from the moment the enemy
		// spawns; with hitpoint 1, one hit kills.
		if (collision.gameObject.tag == "tama" | collision.gameObject.tag == "tama3") {
			shake ();
			hitpoint = hitpoint - 1;
			if (hitpoint <= 0) {
				score.point = score.point + 10;
				score.num = score.num - 1;
				sibou ();
			}
		}

		if (collision.gameObject.tag == "tama2") {
			// tama2 hits count only after suki seconds; with 0.5 damage, two spaced hits are
			// needed.
			if (Time.time > next) {
				next = Time.time + suki;
				shake ();
				hitpoint = hitpoint - 0.5f;
				if (hitpoint <= 0) {
					score.point = score.point + 10;
					score.num = score.num - 1;
					sibou ();
				}
			}
		}

		if (collision.gameObject.tag == "player") {
			shake ();
		} 

		// Leaving through the deadzone lowers score.num and removes the enemy with no bp effect.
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
	/// Spawns only bp at dead and destroys the object; every caller in this class lowers score.num
	/// first.
	/// </summary>
	public void sibou(){


		Instantiate(bp, dead.position, dead.rotation);

		Destroy (gameObject);


	}






}
