/*
 * Spins its object about the local Z axis by a fixed 0.8 degrees each frame, so the turn rate
 * follows the frame rate.
 */
using UnityEngine;

public class PopPackageStarRotate : MonoBehaviour {
    private static float starRotSpeed = 0.8f;
    private void Update()
    {
        Vector3 vec = new Vector3(0f, 0f, 1f);
        Vector3 localEangle = this.transform.localEulerAngles;
        this.transform.localEulerAngles = localEangle+ starRotSpeed * vec;
    }
}
