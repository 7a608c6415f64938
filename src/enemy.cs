/*
 * A standard enemy whose direction comes from its spawn position, like ch_move, at a speed set
 * each frame by score.roop. Touching tags such as enemy, sld, bom or player kills it outright.
 * tama and tama3 hits cost 1 hitpoint, tama2 hits at most one per 0.5 s, and a kill by hit adds 10
 * to score.point. Death spawns debris prefabs and lowers score.num.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
	float speed_front=3;
	float hitpoint=1;
	float speed_up;
	float speed_side;
	float next;
	int houkou;
	float suki =0.5f;
	public Transform dead;
	public Transform dead2;
	public GameObject bp;
	public GameObject atama;
	public GameObject doutai;
	public GameObject hibana;
	public static int kill;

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
	
	// Update is called once per frame
	void Update () {//敵の侵攻ルート上
		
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
		
		switch(houkou){
			case 0:
				GetComponent<Rigidbody>().velocity = new Vector3(speed_front ,speed_up , speed_side);
				break;
			case 1:
				GetComponent<Rigidbody>().velocity = new Vector3(speed_side ,speed_up, speed_front * -1);
				break;
			case 2:
				GetComponent<Rigidbody>().velocity = new Vector3(speed_front * -1 ,speed_up,speed_side);
				break;
			case 3:
				GetComponent<Rigidbody>().velocity = new Vector3(speed_side ,speed_up, speed_front);
				break;
			}

	}

	void OnCollisionEnter(Collision collision){
		// Each check below is a separate if, so one collision can match several. An enemy or sld
		// tag runs sibou here and shake further down.
		if(collision.gameObject.tag=="enemy"|collision.gameObject.tag=="enemy2"|collision.gameObject.tag=="enemy3"|collision.gameObject.tag=="enemy4"|collision.gameObject.tag=="sld"|collision.gameObject.tag=="bom"|collision.gameObject.tag=="player"|collision.gameObject.tag=="enemy3_"|collision.gameObject.tag=="enemy4_"){
			sibou();
		}
		// With hitpoint starting at 1, a single tama or tama3 hit drops it to 0, adds 10 points
		// and calls sibou.
		if(collision.gameObject.tag=="tama"|collision.gameObject.tag=="tama3"){
			shake();
			hitpoint--;
			if(hitpoint<=0){
				score.point+=10;
				sibou();
			}
		}
		// next keeps further tama2 hits from counting until suki, 0.5 s, after the last accepted
		// one.
		if(collision.gameObject.tag=="tama2"&&Time.time>next){
			next = Time.time + suki;
			shake();
			hitpoint--;
			if(hitpoint<=0){
				score.point+=10;
				sibou();
			}
		}
		// Leaving through the deadzone lowers score.num with no debris or points.
		if(collision.gameObject.tag=="deadzone"){
			score.num--;
			Destroy(this.gameObject);
		}
		if(collision.gameObject.tag=="enemy"|collision.gameObject.tag=="sld"|collision.gameObject.tag=="Player"){
			shake();
		}
	}
	public void shake(){
			float amount = 0.06f;		   //振動の大きさを決める
			iTween.ShakePosition(this.gameObject, iTween.Hash("x", amount,
			                                                  "y", amount,
			                                                  "islocal", true,
			                                                  "time", 0.2f));

	}
	/// <summary>
	/// Debris spawns at dead, dead2 and the enemy's own pose, with no parent, so it outlives the
	/// destroyed enemy.
	/// </summary>
	public void sibou(){
		score.num--;
		Instantiate(bp, dead.position, dead.rotation);
		Instantiate(atama, dead2.position, dead2.rotation);
		Instantiate(doutai, this.transform.position, this.transform.rotation);
		Destroy(this.gameObject);
	}
}
