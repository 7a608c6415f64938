/*
 * Moves the object straight across the field. Its start position picks one of four directions.
 * Each frame the speed comes from score.roop: 3, 3.25, 3.5, then 3.75 from 3 upward. shake jiggles
 * the object with iTween, and dead destroys it.
 */
using UnityEngine;

public class ch_move : MonoBehaviour
{
	float speed_front=3;
	float speed_up;
	float speed_side;
	int houkou;

	void Start ()
	{//0:右　1:上　2:左　3:下
		// x below -6 moves +x, x above 6 moves -x, z above 6 moves -z, and anything else moves +z.
		// The x checks win when both an x and a z check apply.
		if(this.gameObject.transform.position.x<-6){
			houkou=0;
		}else if(this.gameObject.transform.position.x>6){
			houkou=2;
		}else if(this.gameObject.transform.position.z>6){
			houkou=1;
		}else{
			houkou=3;
		}

	}
	
	// Update is called once per frame
	void Update () {//敵の侵攻ルート
		switch(score.roop){
			case 0:
				speed_front=3;
				break;
			case 1:
				speed_front=3.25f;
				break;
			case 2:
				speed_front=3.5f;
				break;
		}

		if(score.roop>=3){
			speed_front=3.75f;
		}

		// speed_up and speed_side are never assigned, so they stay 0 and only the forward axis
		// carries speed.
		switch(houkou){
			case 0:
				GetComponent<Rigidbody>().velocity = new Vector3( speed_front,speed_up,speed_side);
				break;
			case 1:
				GetComponent<Rigidbody>().velocity = new Vector3(speed_side,speed_up, speed_front * -1);
				break;
			case 2:
				GetComponent<Rigidbody>().velocity = new Vector3(speed_front * -1, speed_up,speed_side);
				break;
			case 3:
				GetComponent<Rigidbody>().velocity = new Vector3( speed_side,speed_up, speed_front);
				break;
		}
	}
	public void shake(){
			float amount = 0.06f;		   //振動の大きさを決める
			iTween.ShakePosition(this.gameObject, iTween.Hash("x", amount,
			                                                  "y", amount,
			                                                  "islocal", true,
			                                                  "time", 0.2f));
	}
	public void dead(){
				Destroy(this.gameObject);
	}
}
