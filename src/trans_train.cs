/*
 * Spawns one enemy on request rather than on a timer. Start classifies the point like the trans
 * spawners, and each frame the point whose code matches score.trainFire fires once.
 */
using UnityEngine;

public class trans_train : MonoBehaviour {
	public GameObject enemy;
	private int houkou;


	// Use this for initialization
	void Start () {
		if (this.transform.position.x<0) {
			houkou=0;
		} else if (this.transform.position.x>0) {
			houkou=2;
		} else if (this.transform.position.z > 0) {
			houkou=1;
		} else {
			houkou=3;
		}
	}

	
	// Update is called once per frame
	void Update () {
		switch (houkou) {
			case 0:
				// Codes are houkou + 1 (1 to 4); resetting trainFire to 0 makes each request
				// produce exactly one spawn, with no hit-point or score.num check.
				if (score.trainFire == 1) {
					Instantiate (enemy, transform.position, transform.rotation);
					score.trainFire = 0;
				}
				break;
			case 1:
				if (score.trainFire == 2) {
					Instantiate (enemy, transform.position, transform.rotation);
					score.trainFire = 0;
				}
				break;
			case 2:
				if (score.trainFire == 3) {
					Instantiate (enemy, transform.position, transform.rotation);
					score.trainFire = 0;
				}
				break;
			case 3:
				if (score.trainFire == 4) {
					Instantiate (enemy, transform.position, transform.rotation);
					score.trainFire = 0;
				}
				break;
		}
	}
}
