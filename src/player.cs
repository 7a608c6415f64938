/*
 * Drives the player character, a Unity component that turns, jumps, shoots and dies in response to
 * static flags that on-screen buttons set from outside. Each frame Update runs the invulnerability
 * timer, the stomp bounce, the two-step jump and the four-direction shot, and it clears each flag
 * once it has handled it. Facing is an index from 0 to 3, and the body turns by the difference to
 * the pressed direction before firing. Collisions with ground re-arm the jump, and collisions with
 * enemy-tagged objects cost hit points, which leads to the death effects.
 */
using UnityEngine;

public class player : MonoBehaviour {
	//変数定義
	private AudioSource sound01;
	private AudioSource sound02;
	/// <summary>
	/// Facing index 0 to 3; neighbouring values are 90 degrees apart about the y axis, in the order
	/// the turn table in Update uses.
	/// </summary>
	public static int muki;
	public static int attack;
	public static int hitpoint = 1;
	/// <summary>
	/// Read once when the component is created, so a later change in resolution is not reflected.
	/// </summary>
	int width = Screen.width;
	int height = Screen.height;
    /// <summary>
    /// Jump state: 1 after touching ground, 2 after the first jump, 0 after the second jump.
    /// </summary>
    private int jimen;
    private float next;
    private float next2;
    public GameObject tama;
	public Transform fire;
	public Transform dead;
	public Transform dead2;
	public GameObject bp;
	public GameObject hibana;
	public GameObject atama;
	public GameObject doutai;
	public GameObject touch1;
	public GameObject touch2;
	public GameObject touch3;
	public GameObject touch4;
	public GameObject jump00;
	public GameObject jump01;
	public GameObject jump02;
	public static int humi;
	/// <summary>
	/// Set to 1, or to 10 through 13, by the button handlers in reset and reset to 0 here after
	/// use.
	/// </summary>
	public static int jump_button;
	public static int shot_button;
	/// <summary>
	/// Minimum seconds between shots, compared against next.
	/// </summary>
	private float suki = 0.3f;
    public static int muteki;
    private int muteki_count;
    /// <summary>
    /// Length in seconds of one invulnerability tick; muteki_count counts these ticks.
    /// </summary>
    private float atari = 1.5f;
	int[] point_0 = new int[3];

	// Use this for initialization
	void Start () {
		
		// Expects at least two AudioSources on the object: index 0 is the shot sound and index 1
		// is the jump sound.
		AudioSource[] audioSources = GetComponents<AudioSource> ();
		sound01 = audioSources [0];
		sound02 = audioSources [1];

		muki = 0;
		attack = 0;
		hitpoint = 1;
		humi = 0;
        jimen = 0;

        point_0[0] = width / 2;
		point_0[1] = height / 2;

	}
	
	// Update is called once per frame
	void Update () {

        if (muteki == 1)
        {
            // Example: if next2 has already passed when muteki becomes 1, the count goes to 1 at
            // once and to 2 about 1.5 s later, ending invulnerability.
            if (Time.time > next2)
            {
                next2 = Time.time + atari;
                muteki_count += 1;
            }
            if (muteki_count >= 2)
            {
                muteki = 0;
                muteki_count = 0;
            }

        }

		if(humi == 1){
			// The stomp bounce overwrites the whole velocity, including any x and z motion.
			GetComponent<Rigidbody> ().velocity = new Vector3 (0,4,0);
			Instantiate(hibana, transform.position, transform.rotation);
			humi = 0;
		}

		// While jimen is 0 the press is not cleared, so it stays pending and fires on the first
		// frame after landing.
		if(jump_button == 1){

			if(jimen == 1){
				sound02.Play ();
				GetComponent<Rigidbody> ().velocity = new Vector3 (0,6,0);
				jimen = 2;
				jump_button = 0;
				jump01.gameObject.SetActive(false);

				// Moves the tutorial step forward only when it is waiting on this jump: 2 to 1
				// here, then 1 to 0 on the second jump.
				if (score.tstep == 2) {
					score.tstep -= 1;
				}

			}else if(jimen == 2){
				sound02.Play ();
				GetComponent<Rigidbody> ().velocity = new Vector3 (0,5.5f,0);
				jump_button = 0;
				jimen = 0;
				jump02.gameObject.SetActive (false);
				jump00.gameObject.SetActive (false);

				if (score.tstep == 1) {
					score.tstep -= 1;
				}

			}
		}

		// Codes 10 to 13 target facings 0 to 3, and the turn is 90 times (target minus current),
		// with 270 written as -90. Example: from facing 0, pressing 12 rotates 180 degrees. The
		// turn and the clearing of the code happen even when the cooldown blocks the shot, so a
		// press during cooldown only turns the player.
		if (shot_button == 12) {
			switch (muki) {
			
			case 0:
				
				transform.Rotate (0, 180, 0);
				muki = 2;
				shot_button = 0;
				if (Time.time > next) {
					// Example: a shot at t=5.0 blocks further shots until Time.time passes 5.3.
					next = Time.time + suki;
					shot ();	
					touch2.gameObject.SetActive (false);
				}
				break;
			
			case 1:
				transform.Rotate (0, 90, 0);
				muki = 2;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch2.gameObject.SetActive (false);
				}
				break;
			
			case 2:
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch2.gameObject.SetActive (false);
				}
				break;
			
			case 3:
				
				transform.Rotate (0, -90, 0);
				muki = 2;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch2.gameObject.SetActive (false);							
				}
				break;
				
			}
			
			
		}


		if (shot_button == 11) {
			switch (muki) {
			
			case 0:
				
				transform.Rotate (0, 90, 0);
				muki = 1;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch1.gameObject.SetActive(false);
				}
				break;
			
			case 1:				

				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch1.gameObject.SetActive(false);
				}
				break;
			
			case 2:
				
				transform.Rotate (0, -90, 0);
				muki = 1;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch1.gameObject.SetActive(false);
				}
				break;
			
			case 3:
				
				transform.Rotate (0, 180, 0);
				muki = 1;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch1.gameObject.SetActive(false);
				}
				break;
				
			}
			
			
		}

		if (shot_button == 10) {
			switch (muki) {
			case 0:
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch3.gameObject.SetActive(false);
				}
				break;

			case 1:
				transform.Rotate (0, -90, 0);
				muki = 0;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch3.gameObject.SetActive(false);
				}
				break;

			case 2:
				transform.Rotate (0, 180, 0);
				muki = 0;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch3.gameObject.SetActive(false);
				}
				break;

			case 3:
				transform.Rotate (0, 90, 0);
				muki = 0;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch3.gameObject.SetActive(false);
				}
				break;
			
			}
			
			
		}

		if (shot_button == 13) {
			switch (muki) {

			case 0:
				transform.Rotate (0, -90, 0);
				muki = 3;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch4.gameObject.SetActive(false);
				}
				break;
			case 1:
				transform.Rotate (0, 180, 0);
				muki = 3;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch4.gameObject.SetActive(false);
				}
				break;
				
			case 2:
				transform.Rotate (0, 90, 0);
				muki = 3;
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch4.gameObject.SetActive(false);
				}
				break;

			case 3:
				shot_button = 0;
				if (Time.time > next) {
					next = Time.time + suki;
					shot ();
					touch4.gameObject.SetActive(false);
				}
				break;
				
			}
			
			
		}
	}
	
	/// <summary>
	/// Plays the shot sound, raises the shared attack flag and spawns the projectile at the fire
	/// point.
	/// </summary>
	void shot(){

		sound01.Play ();
		attack = 1;
		Instantiate (tama).transform.position = fire.position;
		
	}

	void OnCollisionEnter(Collision collision){
		// Landing sets the state to 1, which re-arms both jumps.
		if (collision.gameObject.tag == "jimen") {
			jimen = 1;
		}

		if (collision.gameObject.tag == "enemy"|collision.gameObject.tag == "tama3"|collision.gameObject.tag == "enemy3"|collision.gameObject.tag == "enemy4"|collision.gameObject.tag == "enemy5"|collision.gameObject.tag == "enemy3_"|collision.gameObject.tag == "enemy4_" && muteki == 0) {
			hitpoint -= 1;
			// hitpoint starts at 1, so the first hit that counts ends the player: two bp effects,
			// the body and the head are spawned, then the object is deactivated.
			if (hitpoint == 0) {
				Instantiate (bp, dead.position, dead.rotation);
				Instantiate (bp, dead2.position, dead2.rotation);
				Instantiate (doutai, transform.position, transform.rotation);
				Instantiate (atama, dead2.position, dead2.rotation);
				gameObject.SetActive (false);
			}
		}
		// This tag costs a hit point through its own check, without the muteki condition.
		if(collision.gameObject.tag == "enemy2"){
			hitpoint -= 1;
			if(hitpoint == 0){
				Instantiate(bp, dead.position, dead.rotation);
				Instantiate(bp, dead2.position, dead2.rotation);
				Instantiate(doutai, transform.position, transform.rotation);
				Instantiate(atama, dead2.position, dead2.rotation);
				gameObject.SetActive(false);
			}
		}
	}

}
