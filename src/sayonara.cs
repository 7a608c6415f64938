/*
 * Short-lived debris: on spawn it flags mainGame.bom_t and launches itself with a random upward
 * push and spin. It spawns bp and removes itself after two ground contacts or one second,
 * whichever comes first.
 */
using UnityEngine;

public class sayonara : MonoBehaviour {

	float count = 0;
	public GameObject bp;
	int bound = 2;
    
	// Use this for initialization
	void Start () {
		mainGame.bom_t = 1;

		// x and z fall between -1.5 and 1.5, and y falls between 1.5 and 2.5; each spin axis falls
		// between -7.5 and 7.5.
		GetComponent<Rigidbody> ().velocity = new Vector3 ((Random.value - 0.5f) * 3.0f,
		                                                   Random.value + 1.5f,
		                                                   (Random.value - 0.5f) * 3.0f);
		GetComponent<Rigidbody> ().angularVelocity = new Vector3 ((Random.value - 0.5f) * 15.0f,
		                                                          (Random.value - 0.5f) * 15.0f,
		                                                          (Random.value - 0.5f) * 15.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(bound <= 0){
			Instantiate(bp, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		// The timer counts in seconds, so lifetime does not depend on frame rate.
		count += Time.deltaTime;
		
		if(count >= 1.0f){
			Instantiate(bp, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "jimen")
		{
			bound-=1;
		}
	}
}
