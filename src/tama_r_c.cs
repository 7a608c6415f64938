/*
 * Drives a return bullet that flies opposite to the last tama_c direction and becomes solid only
 * after a short delay. Start reverses tama_c.houkou into a velocity of 8, and Update then turns on
 * the BoxCollider. A hit on any listed enemy, player or bullet tag spawns hibana and removes the
 * bullet, while deadzones remove it without a spark.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tama_r_c : MonoBehaviour {
    public Object hibana;
    private float next = 0f;
    private int hantei = 0;
    private int hantei_count = 0;

    private float atari = 0.1f;
    private float speed_up = 0;
    private float speed_side = 0;
    private float speed_front = 8f;

    // Use this for initialization
    void Start () {
        switch (tama_c.houkou)
        {
            case 0:
                GetComponent<Rigidbody>().velocity = new Vector3(speed_front, speed_up, speed_side);
                break;
            case 1:
                GetComponent<Rigidbody>().velocity = new Vector3(speed_side, speed_up, speed_front * (-1));
                break;
            case 2:
                GetComponent<Rigidbody>().velocity = new Vector3(speed_front * (-1), speed_up, speed_side);
                break;
            case 3:
                GetComponent<Rigidbody>().velocity = new Vector3(speed_side, speed_up, speed_front);
                break;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // hantei latches to 1 once the collider is on, so this block only runs until then. The
        // first frame after Time.time passes 0 counts 1, and the tick 0.1 s later counts 2 and
        // enables the collider.
        if (hantei == 0)
        {
            if (Time.time > next)
            {
                next = Time.time + atari;
                hantei_count = hantei_count + 1;
            }
            if (hantei_count >= 2)
            {
                GetComponent<BoxCollider>().enabled = true;
                hantei = 1;
                hantei_count = 0;
            }
        }
    }
    
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "enemy" | collision.gameObject.tag == "Player" | collision.gameObject.tag == "tama" | collision.gameObject.tag == "tama3" | collision.gameObject.tag == "enemy2" |
            collision.gameObject.tag == "enemy3" | collision.gameObject.tag == "enemy4" | collision.gameObject.tag == "enemy3_" | collision.gameObject.tag == "enemy4_")
        {
            dead();
        }
        if (collision.gameObject.tag == "deadzone" | collision.gameObject.tag == "deadzone_s")
        {
            Destroy(this.gameObject);
        }
    }

    void dead()
    {
        Instantiate(hibana, transform.position, transform.rotation);
        Destroy(this.gameObject);
    }
}
