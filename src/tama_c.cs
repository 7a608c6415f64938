/*
 * Fires a bullet in the direction given by player.muki. Start turns it, sets an 8-unit velocity
 * along one axis and records that direction in the static houkou. On impact it bursts into hibana,
 * and against enemy3 or enemy4 it first spawns choudan or tama_r at its position. Deadzones remove
 * it without a spark.
 */
using UnityEngine;

public class tama_c : MonoBehaviour {
    public Object hibana;
    public Object tama_r;
    public Object choudan;
    /// <summary>
    /// houkou is shared by every tama_c, so it holds the direction of the most recently started
    /// bullet; tama_r_c reads it to fly back the other way.
    /// </summary>
    public static int houkou;


    private float speed_up = 0;
    private float speed_side = 0;
    private float speed_front = 8f;

    // Use this for initialization
    void Start () {
        switch (player.muki)
        {
            case 0:
                this.transform.Rotate(0, -90, 0);
                GetComponent<Rigidbody>().velocity = new Vector3(speed_front * (-1), speed_up, speed_side);
                houkou = 0;
                break;
            case 1:
                GetComponent<Rigidbody>().velocity = new Vector3(speed_side, speed_up, speed_front);
                houkou = 1;
                break;
            case 2:
                this.transform.Rotate(0, 90, 0);
                GetComponent<Rigidbody>().velocity = new Vector3(speed_front, speed_up, speed_side);
                houkou = 2;
                break;
            case 3:
                this.transform.Rotate(0, 180, 0);
                GetComponent<Rigidbody>().velocity = new Vector3(speed_side, speed_up, speed_front * (-1));
                houkou = 3;
                break;
        }
    }

    // Update is called once per frame
    void Update () {

    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "enemy" | collision.gameObject.tag == "enemy2" | collision.gameObject.tag == "tama3" | collision.gameObject.tag == "enemy3_" | collision.gameObject.tag == "enemy4_")
        {
            dead();
        }
        if (collision.gameObject.tag == "enemy3")
        {
            Instantiate(choudan, transform.position, Quaternion.identity);
            dead();
        }
        if (collision.gameObject.tag == "enemy4")
        {
            Instantiate(tama_r, transform.position, Quaternion.identity);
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
