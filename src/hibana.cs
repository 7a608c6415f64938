/*
 * One-shot spark spawner: Start creates one baku2, one baku3 and four baku copies at b_1, then
 * destroys this object.
 */
using UnityEngine;

public class hibana : MonoBehaviour
{
	public GameObject baku;
	public GameObject baku2;
	public GameObject baku3;
	public Transform b_1;

	void Start ()
	{
		Instantiate(baku2, b_1.position, b_1.rotation);
		Instantiate(baku3, b_1.position, b_1.rotation);

		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Destroy (this.gameObject);
	}

	void Update(){
	}
}
