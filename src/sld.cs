/*
 * Runs a one-hit-point object that each frame casts three short forward rays, from its own
 * transform and from raypoint1 and raypoint2. Any tama or tama3 a ray finds is destroyed, hibana
 * is spawned at it, and the object loses a point. Collisions with the listed tags also cost a
 * point, and tama2 counts at most once per suki seconds. At zero points the object spawns bp at
 * its pose and destroys itself, while deadzone lowers score.num instead.
 */
using UnityEngine;

public class sld : MonoBehaviour {
    public Object bp;
    public Object hibana;
    public ch_move ch_move;

    public Transform raypoint1;
    public Transform raypoint2;

    private float next = 0f;
    /// <summary>
    /// hitpoint starts at 1, so the first counted hit of any kind ends the object; every damage
    /// branch subtracts 1 and spawns bp only when the result is exactly 0.
    /// </summary>
    private float hitpoint = 1f;

    public Vector3 shotPos = new Vector3(0, 0, 0);
    public Vector3 screenPos = new Vector3(0, 0, 0);
    public Vector3 worldPos = new Vector3(0, 0, 0);

    /// <summary>
    /// Cooldown in seconds for tama2 contacts; each counted tama2 hit pushes next to Time.time +
    /// suki.
    /// </summary>
    private float suki = 0.5f;

    // Use this for initialization
    void Start () {
  
	}
	
	// Update is called once per frame
	void Update () {
        //Ray Detection
        RaycastHit hit;

        Vector3 P1 = transform.position;
        Vector3 D1 = transform.forward;
        float R1 = 2.6f;

        //左ポイント
        Vector3 P2 = raypoint1.transform.position;
        Vector3 D2 = raypoint1.transform.forward;
        float R2 = 2.5f;

        //右ポイント
        Vector3 P3 = raypoint2.transform.position;
        Vector3 D3 = raypoint2.transform.forward;
        float R3 = 2.6f;

        // Because | binds tighter than &&, this reads Raycast && (tama | tama3), so hit is
        // examined only when the ray struck something, and both tag tests always run.
        if (Physics.Raycast(P1, D1, out hit, R1) && hit.collider.tag == "tama" | hit.collider.tag == "tama3")
        {
            mainGame.bom_t = 2;
            ch_move.shake();
            Debug.Log("point1");
            Instantiate(hibana, hit.collider.gameObject.transform.position, Quaternion.identity);
            Destroy(hit.collider.gameObject);

            // Destroy takes effect at the end of the frame, so the later ray checks in this same
            // Update still run; a second hit takes hitpoint to -1, and the == 0 test keeps bp from
            // being spawned twice.
            hitpoint = hitpoint - 1f;
            if (hitpoint == 0)
            {
                Instantiate(bp, transform.position, transform.rotation);
                Destroy(this.gameObject);
            }
        }

        if (Physics.Raycast(P2, D2, out hit, R2) && hit.collider.tag == "tama"| hit.collider.tag == "tama3")
        {
            mainGame.bom_t = 2;
            ch_move.shake();
            Debug.Log("point2");
            Instantiate(hibana, hit.collider.gameObject.transform.position, Quaternion.identity);
            Destroy(hit.collider.gameObject);

            hitpoint = hitpoint - 1f;
            if (hitpoint == 0)
            {
                Instantiate(bp, transform.position, transform.rotation);
                Destroy(this.gameObject);
            }
        }

        if (Physics.Raycast(P3, D3, out hit, R3) && hit.collider.tag == "tama" | hit.collider.tag == "tama3")
        {
            mainGame.bom_t = 2;
            ch_move.shake();
            Debug.Log("point3");
            Instantiate(hibana, hit.collider.gameObject.transform.position, Quaternion.identity);
            Destroy(hit.collider.gameObject);

            hitpoint = hitpoint - 1f;
            if (hitpoint == 0)
            {
                Instantiate(bp, transform.position, transform.rotation);
                Destroy(this.gameObject);
            }
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "enemy" | collision.gameObject.tag == "enemy2" | collision.gameObject.tag == "enemy3" | collision.gameObject.tag == "enemy4" | collision.gameObject.tag == "sld" |
            collision.gameObject.tag == "bom" | collision.gameObject.tag == "player" | collision.gameObject.tag == "enemy3_" | collision.gameObject.tag == "enemy4_")
        {
            ch_move.shake();
            hitpoint = hitpoint - 1f;
            if (hitpoint == 0)
            {
                Instantiate(bp, transform.position, transform.rotation);
                Destroy(this.gameObject);
            }
        }
        if (collision.gameObject.tag == "tama" | collision.gameObject.tag == "tama3")
        {
            ch_move.shake();
            hitpoint = hitpoint - 1f;
            if (hitpoint == 0)
            {
               Instantiate(bp, transform.position, transform.rotation);
                Destroy(this.gameObject);
            }
        }
        // With suki at 0.5, a tama2 contact at 3.0 s counts and sets next to 3.5, so further
        // contacts up to 3.5 s are ignored.
        if (collision.gameObject.tag == "tama2"&& Time.time > next)
        {
            next = Time.time + suki;
            ch_move.shake();
            hitpoint = hitpoint - 1f;
            if (hitpoint == 0)
            {
                Instantiate(bp, transform.position, transform.rotation);
                Destroy(this.gameObject);
            }
        }
        // deadzone does no damage: it takes one off score.num, the count the trans spawners raise
        // on each spawn, and hands off to ch_move.dead().
        if (collision.gameObject.tag == "deadzone")
        {
            score.num = score.num - 1;
            ch_move.dead();
            return;
        }
    }
}
