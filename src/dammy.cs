/*
 * A walking enemy whose direction comes from its spawn position, as in the other movers. Once it
 * passes the centre line on its axis, it retags itself enemy and sets muki to 1. Before that point
 * a tama hit only sets mainGame.bom_t to 2; after it, hits cost hitpoint. Death spawns bp, atama
 * and doutai, lowers score.num and destroys the object.
 */
using UnityEngine;

public class dammy : MonoBehaviour
{
	float speed_front=3;
	float hitpoint=1;
	float speed_up;
	float speed_side;
	float next;
	int houkou;
	int muki;
	float suki =0.5f;
	public Transform dead;
	public Transform dead2;
	public Transform raypoint;
	public Transform raypoint2;
	public Transform raypoint3;

	public GameObject bp;
	public GameObject hibana;
	public GameObject atama;
	public GameObject doutai;

	void Start ()
	{//0:右　1:上　2:左　3:下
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
	
	void Update () {
		// Nothing resets speed_front here, so once score.wave exceeds 2 it stays 3.5.
		if(score.wave>2){
			speed_front=3.5f;
		}
		// While player.hitpoint is 0 or less, velocity is zeroed every frame and the object stands
		// still.
		if(player.hitpoint<=0){
			GetComponent<Rigidbody>().velocity = new Vector3();
		}else{



				switch(houkou){
				case 0:
					GetComponent<Rigidbody>().velocity = new Vector3( speed_front,speed_up,speed_side);
					// Crossing the centre sets tag and muki. Nothing here changes them back, so
					// they stay set.
					if(this.transform.position.x>=0){
						tag="enemy";
						muki=1;
					}
					break;
				case 1:
					GetComponent<Rigidbody>().velocity = new Vector3(speed_side,speed_up, speed_front * -1);
					if(this.transform.position.z<=0){
						tag="enemy";
						muki=1;
					}
					break;
				case 2:
					GetComponent<Rigidbody>().velocity = new Vector3(speed_front * -1, speed_up,speed_side);
					if(this.transform.position.x<=0){
						tag="enemy";
						muki=1;
					}
					break;
				case 3:
					GetComponent<Rigidbody>().velocity = new Vector3( speed_side,speed_up, speed_front);
					if(this.transform.position.z>=0){
						tag="enemy";
						muki=1;
					}
					break;
				}

		}



	}
	void OnCollisionEnter(Collision collision){
		// These tags kill it at once, with no points added.
		if(collision.gameObject.tag=="enemy2"|collision.gameObject.tag=="enemy3"|collision.gameObject.tag=="enemy4"|collision.gameObject.tag=="tama3"|collision.gameObject.tag=="bom"){
			sibou();
		}else if(collision.gameObject.tag=="tama"){
				// muki still 0 means it has not crossed the centre, so the hit only shakes it and
				// sets mainGame.bom_t.
				if(muki==0){
					mainGame.bom_t=2;
					shake();
				}else{
					shake();
					hitpoint--;
					if(hitpoint<=0){
						score.point+=10;
						sibou();
					}
				}
		}else if(collision.gameObject.tag=="tama2"&&Time.time>next){
			next = Time.time + suki;
			shake();
			hitpoint-=0.5f;
			if(hitpoint<=0){
				score.point+=10;
				sibou();
			}
		}else if(collision.gameObject.tag=="player"|collision.gameObject.tag=="enemy"|collision.gameObject.tag=="sld"){
				shake();
		}else if(collision.gameObject.tag=="deadzone"){
			// The deadzone removes it without debris or points but still lowers score.num.
			score.num--;
			Destroy(this.gameObject);
		}

	}
	public void shake(){
			float amount = 0.06f;		   //振動の大きさを決める
			iTween.ShakePosition(this.gameObject, iTween.Hash("x", amount,
			                                                  "y", amount,
			                                                  "islocal", true,
			                                                  "time", 0.2f));
	}
	public void sibou(){
		Instantiate(bp, dead.position, dead.rotation);
		Instantiate(atama, dead2.position, dead2.rotation);
		Instantiate(doutai, this.transform.position, this.transform.rotation);
		score.num--;
		Destroy(this.gameObject);
	}
}
