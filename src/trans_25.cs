/*
 * Timed edge spawner whose ticks succeed about a quarter of the time, gated by kakuritsu at or
 * below 25, a living player and the cap of 24 on score.num.
 */
using UnityEngine;

public class trans_25 : MonoBehaviour {
	public GameObject[] enemy;

	private int houkou;
	private float kakuritsu;

	// Use this for initialization
	void Start () {
		// A point with x < 0 gets 0 and x > 0 gets 2; only at x == 0 does z decide, with z > 0
		// giving 1 and anything else 3.
		if (this.transform.position.x<0) {
			houkou=0;
		} else if (this.transform.position.x>0) {
			houkou=2;
		} else if (this.transform.position.z > 0) {
			houkou=1;
		} else {
			houkou=3;
		}

		switch (houkou) {
			case 0:
				InvokeRepeating("Instantiate"	,wave.trans0_0,wave.trans0_1);
				break;
			case 1:
				InvokeRepeating("Instantiate"	,wave.trans1_0,wave.trans1_1);
				break;
			case 2:
				InvokeRepeating("Instantiate"	,wave.trans2_0,wave.trans2_1);
				break;
			case 3:
				InvokeRepeating("Instantiate"	,wave.trans3_0,wave.trans3_1);
				break;
		}
	}

	void Instantiate(){
		if (player.hitpoint > 0) {
			if (kakuritsu <= 25f && score.num<24) {
				Instantiate (enemy [Random.Range (0, enemy.Length)], transform.position, transform.rotation);
				score.num = score.num + 1;
				score.numTotal = score.numTotal + 1;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		kakuritsu = Random.value*100f;
	}
}
