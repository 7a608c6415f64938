/*
 * Debris like sayonara, but with a lower launch between 0.5 and 1.5 upward and no mainGame flag.
 * It spawns bp and removes itself after two ground contacts or after a fixed number of frames.
 */
using UnityEngine;

public class sayonara2 : MonoBehaviour {

	public GameObject bp;
	int bound = 2;
	/// <summary>
	/// The limit is in frames, not seconds: jikan starts at 1 and increases by 1 each Update, so
	/// the 29th Update reaches 30 and ends the object, whatever the frame rate.
	/// </summary>
	int destroyTime = 30;
	int jikan = 1;
	// Use this for initialization
	void Start () {

		GetComponent<Rigidbody> ().velocity = new Vector3 ((Random.value - 0.5f) * 3.0f,
		                                                   Random.value + 0.5f,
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
		jikan += 1;

		if(destroyTime <= jikan){
			Instantiate(bp, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "jimen")
		{
			// Each ground contact uses one of the two bounces; at 0 the next Update spawns bp and
			// destroys the object.
			bound-=1;
		}
	}

}
