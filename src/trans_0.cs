using UnityEngine;

/// <summary>
/// Carries no logic and spawns nothing.
/// </summary>
public class trans_0 : MonoBehaviour {

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
    }
}
