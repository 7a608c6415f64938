/*
 * Creates wave layouts in step with score.wave. While score.tstep is below 1, each frame looks up
 * the prefab for the current wave, 0 to 15, and instantiates it at the pose of trans, parented
 * under mainGame. waveNum counts the prefabs created, and wave n is created only while waveNum is
 * at most n, so each single step of score.wave yields one instance. The trans spawners read the
 * static timings when they start.
 */
using UnityEngine;

public class wave : MonoBehaviour {
    /// <summary>
    /// trans supplies only the spawn pose; the layouts themselves are the wave0 to wave15 prefabs,
    /// one for each value of score.wave.
    /// </summary>
    public Transform trans;
    public GameObject wave0;
    public GameObject wave1;
    public GameObject wave2;
    public GameObject wave3;
    public GameObject wave4;
    public GameObject wave5;
    public GameObject wave6;
    public GameObject wave7;
    public GameObject wave8;
    public GameObject wave9;
    public GameObject wave10;
    public GameObject wave11;
    public GameObject wave12;
    public GameObject wave13;
    public GameObject wave14;
    public GameObject wave15;

    public GameObject mainGame;

    /// <summary>
    /// waveNum starts at 0 and only ever rises, so lowering score.wave does not recreate an earlier
    /// layout.
    /// </summary>
    private int waveNum;

    /// <summary>
    /// Timings for spawners at direction 0 (x &lt; 0): first tick after 7 s, then every 7 s.
    /// </summary>
    public static float trans0_0 = 7f;
    public static float trans0_1 = 7f;

    /// <summary>
    /// Direction 1 (x == 0, z &gt; 0): first tick after 0.5 s, then every 3 s, the shortest period
    /// of the four.
    /// </summary>
    public static float trans1_0 = 0.5f;
    public static float trans1_1 = 3f;

    /// <summary>
    /// Direction 2 (x &gt; 0): first tick after 1 s, then every 5 s.
    /// </summary>
    public static float trans2_0 = 1f;
    public static float trans2_1 = 5f;

    /// <summary>
    /// Direction 3 (x == 0, z not above 0): first tick after 5 s, then every 9 s.
    /// </summary>
    public static float trans3_0 = 5f;
    public static float trans3_1 = 9f;

    // Use this for initialization
    void Start () {
        waveNum = 0 ;

    }
	
	// Update is called once per frame
	void Update () {
        // A score.tstep of 1 or more pauses creation; waveNum is kept, so the pending layout
        // appears once tstep drops below 1 again.
        if (score.tstep < 1)
        {
            switch (score.wave)
            {
                // At startup waveNum 0 < 1, so wave0 is created on the first frame and waveNum
                // becomes 1, which blocks repeats.
                case 0:
                    if (waveNum < 1)
                    {
                        GameObject waveMake = Instantiate(wave0, trans.transform.position, trans.transform.rotation);
                        // Parenting under mainGame keeps the layout in that object's hierarchy, so
                        // it follows that transform and goes when that object is destroyed.
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                // When score.wave steps to 1, waveNum 1 < 2 creates wave1 once and lifts waveNum
                // to 2.
                case 1:
                    if (waveNum < 2)
                    {
                        GameObject waveMake = Instantiate(wave1, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 2:
                    if (waveNum < 3)
                    {
                        GameObject waveMake = Instantiate(wave2, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                // If score.wave jumps, say from 1 straight to 3, then waveNum 2 < 4 holds for two
                // frames, so wave3 is instantiated twice before waveNum reaches 4.
                case 3:
                    if (waveNum < 4)
                    {
                        GameObject waveMake = Instantiate(wave3, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 4:
                    if (waveNum < 5)
                    {
                        GameObject waveMake = Instantiate(wave4, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 5:
                    if (waveNum < 6)
                    {
                        GameObject waveMake = Instantiate(wave5, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 6:
                    if (waveNum < 7)
                    {
                        GameObject waveMake = Instantiate(wave6, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 7:
                    if (waveNum < 8)
                    {
                        GameObject waveMake = Instantiate(wave7, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 8:
                    if (waveNum < 9)
                    {
                        GameObject waveMake = Instantiate(wave8, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                // Each case n tests waveNum < n + 1 against its own prefab; a score.wave outside 0
                // to 15 matches no case and creates nothing.
                case 9:
                    if (waveNum < 10)
                    {
                        GameObject waveMake = Instantiate(wave9, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 10:
                    if (waveNum < 11)
                    {
                        GameObject waveMake = Instantiate(wave10, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 11:
                    if (waveNum < 12)
                    {
                        GameObject waveMake = Instantiate(wave11, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 12:
                    if (waveNum < 13)
                    {
                        GameObject waveMake = Instantiate(wave12, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 13:
                    if (waveNum < 14)
                    {
                        GameObject waveMake = Instantiate(wave13, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                case 14:
                    if (waveNum < 15)
                    {
                        GameObject waveMake = Instantiate(wave14, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
                // wave15 is the last layout; after it waveNum is 16, so no case can fire again.
                case 15:
                    if (waveNum < 16)
                    {
                        GameObject waveMake = Instantiate(wave15, trans.transform.position, trans.transform.rotation);
                        waveMake.transform.SetParent(mainGame.transform);

                        waveNum = waveNum + 1;
                    }
                    break;
            }
        }	
	}
}
