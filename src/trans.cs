/*
 * Spawns random enemies from one of four edge points on a repeating timer. Start classifies the
 * point by its position and starts InvokeRepeating with that direction's wave timings. Each tick
 * spawns while the player has hit points and score.num is below 24, and raises score.num and
 * score.numTotal.
 */
using UnityEngine;

public class trans : MonoBehaviour {
	public GameObject[] enemy;
	private int houkou;
	private float kakuritsu;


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
			// Random.value is at most 1, so kakuritsu never exceeds 100 and this test always
			// passes.
			if (kakuritsu <= 100f && score.num<24) {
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
