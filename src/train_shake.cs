/*
 * Sets the shared camera_s.shake to 1 whenever sindou is invoked.
 */
using UnityEngine;

public class train_shake : MonoBehaviour {

    private void sindou()
    {
        camera_s.shake = 1;
    }

}
