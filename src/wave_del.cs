/*
 * Removes its object once the game moves past the wave that was current when it started. Start
 * records score.wave in waveNum. Each frame Update compares the live score.wave with that record
 * and destroys the object as soon as the live wave is higher. Values outside 0 to 15 are ignored
 * in both places.
 */
using UnityEngine;

public class wave_del : MonoBehaviour {
    /// <summary>
    /// Left at its default 0 if score.wave is outside 0 to 15 at Start, which makes the object
    /// vanish on the first frame with a score.wave of 1 to 15.
    /// </summary>
    private int waveNum;
    // Use this for initialization
    void Start () {
        // Every case copies the wave number unchanged, so waveNum equals score.wave at the moment
        // of Start.
        switch (score.wave)
        {
            case 0:
                waveNum = 0;
                break;
            case 1:
                waveNum = 1;
                break;
            case 2:
                waveNum = 2;
                break;
            case 3:
                waveNum = 3;
                break;
            case 4:
                waveNum = 4;
                break;
            case 5:
                waveNum = 5;
                break;
            case 6:
                waveNum = 6;
                break;
            case 7:
                waveNum = 7;
                break;
            case 8:
                waveNum = 8;
                break;
            case 9:
                waveNum = 9;
                break;
            case 10:
                waveNum = 10;
                break;
            case 11:
                waveNum = 11;
                break;
            case 12:
                waveNum = 12;
                break;
            case 13:
                waveNum = 13;
                break;
            case 14:
                waveNum = 14;
                break;
            case 15:
                waveNum = 15;
                break;
        }
    }
	
	// Update is called once per frame
	void Update () {
        switch (score.wave)
        {
            // Wave 0 never destroys, since no recorded wave can be lower than 0.
            case 0:
                break;
            case 1:
                // Example: an object started in wave 0 survives while score.wave is 0 and is
                // destroyed on the first frame it reads 1.
                if (waveNum < 1)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 2:
                if (waveNum < 2)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 3:
                if (waveNum < 3)
                {
                    Destroy(this.gameObject);
                }
                break;
            // Cases 1 to 14 destroy when waveNum < n; if score.wave later goes back below waveNum,
            // the object stays.
            case 4:
                if (waveNum < 4)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 5:
                if (waveNum < 5)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 6:
                if (waveNum < 6)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 7:
                if (waveNum < 7)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 8:
                if (waveNum < 8)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 9:
                if (waveNum < 9)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 10:
                if (waveNum < 10)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 11:
                if (waveNum < 11)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 12:
                if (waveNum < 12)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 13:
                if (waveNum < 13)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 14:
                if (waveNum < 14)
                {
                    Destroy(this.gameObject);
                }
                break;
            case 15:
                // Since waveNum is only ever 0 to 15, != 15 here acts the same as the < test in
                // the other cases.
                if (waveNum != 15)
                {
                    Destroy(this.gameObject);
                }
                break;
        }
    }
}
