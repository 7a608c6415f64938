/*
 * A short-lived fragment is launched along the direction in tama_c.houkou read at spawn, scattered
 * on the other two axes, and destroyed after 8 frames.
 */
using UnityEngine;

public class choudan : MonoBehaviour
{
	int destroyTime=8;
	int jikan=1;
	void Start ()
	{
		switch(tama_c.houkou){
		case 0:
			// The forward component is 3–6 in magnitude, and the side components span ±4.
			GetComponent<Rigidbody>().velocity = new Vector3((Random.value+1)*3, (Random.value-0.5f)*8, (Random.value-0.5f)*8);
			break;
		case 1:
			GetComponent<Rigidbody>().velocity = new Vector3((Random.value-0.5f)*8, (Random.value-0.5f)*8, (Random.value+1)*-3);

			break;
		case 2:
			GetComponent<Rigidbody>().velocity = new Vector3((Random.value+1)*-3, (Random.value-0.5f)*8, (Random.value-0.5f)*8);
			break;
		case 3:
			GetComponent<Rigidbody>().velocity = new Vector3((Random.value-0.5f)*8, (Random.value-0.5f)*8, (Random.value+1)*3);
			break;
		}
	}
	void Update () {
		jikan++;
		// jikan starts at 1 and gains one per Update, so it reaches 9 and is destroyed on the
		// eighth Update.
		if(destroyTime<jikan){
			Destroy(this.gameObject);
		}
	}
}
