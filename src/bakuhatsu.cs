/*
 * Spawns an explosion burst once and then removes itself. At b_1 it creates six baku copies plus
 * one baku2 and one baku5. It also places baku3 at b_2, b_4 and b_6, and baku4 at b_3 and b_5.
 */
using UnityEngine;

public class bakuhatsu : MonoBehaviour
{
	public GameObject baku;
	public GameObject baku2;
	public GameObject baku3;
	public GameObject baku4;
	public GameObject baku5;
	public Transform b_1;
	public Transform b_2;
	public Transform b_3;
	public Transform b_4;
	public Transform b_5;
	public Transform b_6;

	void Start ()
	{
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku, b_1.position, b_1.rotation);
		Instantiate(baku2, b_1.position, b_1.rotation);
		Instantiate(baku5, b_1.position, b_1.rotation);
		Instantiate(baku3, b_2.position, b_2.rotation);
		Instantiate(baku4, b_3.position, b_3.rotation);
		Instantiate(baku3, b_4.position, b_4.rotation);
		Instantiate(baku4, b_5.position, b_5.rotation);
		Instantiate(baku3, b_6.position, b_6.rotation);
		// Destroying the spawner inside Start makes it a one-shot effect. The spawned objects are
		// created without a parent, so they outlive it.
		Destroy (this.gameObject);
	}

	void Update(){
	}
}
