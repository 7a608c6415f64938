/*
 * Counts calls to Count in the static loopCount, which Start resets. The fourth call sets
 * score.trainGo to 1. From the eighth call on, Del sets size.size_tri2 to 1 once and latches the
 * static tri.
 */
using UnityEngine;

public class warning : MonoBehaviour {
    public GameObject hontai;

    public static int loopCount;
    public static int tri;

    // Use this for initialization
    void Start () {
        loopCount = 0;
    }

    void Count()
    {
        loopCount = loopCount + 1;
        if (loopCount == 4)
        {
            score.trainGo = 1;
        }
    }

    void Del()
    {
        if (loopCount >= 8 && tri == 0)
        {
            size.size_tri2 = 1;
            tri = 1;
        }
    }
}
