/*
 * A fragment is launched with random velocity and spin, then fades. It is destroyed after three
 * collisions with jimen-tagged objects, after 90 frames, or once alpha goes negative.
 */
using UnityEngine;

public class hi : MonoBehaviour
{
	int bound=3;
	int destroyTime=90;
	int jikan=1;
	Color alpha = new Color(0,0,0,0.01f);
	Color alpha2 = new Color(0.02f,0.025f,0.25f,0.03f);

	void Start ()
	{
		GetComponent<Rigidbody>().velocity = new Vector3((Random.value - 0.5f) * 3.5f, (Random.value + 1.3f) * 2 ,(Random.value - 0.5f) * 3.5f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3((Random.value - 0.5f) * 15, (Random.value - 0.5f) * 15, (Random.value - 0.5f) * 15 );
	}

	void Update(){
		if(bound<=0){
			Destroy(this.gameObject);
		}
		jikan++;
		if(destroyTime<=jikan){
			Destroy(this.gameObject);
		}
		//透明度を少しづつ下げていって消す
		if(GetComponent<Renderer>().material.color.a>=0.5f){
			GetComponent<Renderer>().material.color-=alpha;
		}else if(GetComponent<Renderer>().material.color.a>=0){
			GetComponent<Renderer>().material.color-=alpha2;
		}else{
			Destroy(this.gameObject);
		}	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag=="jimen"){
			bound--;
		}
	}
}
