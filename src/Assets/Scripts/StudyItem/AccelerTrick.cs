/*
 * Scrolls the main texture offset of this object's material only while its renderer is visible. It
 * also holds the speed, distance, factor and type values that
 * AccelerateTrickLogic.StartAccelerate(AccelerateTrick) passes on.
 */
using UnityEngine;

public class AccelerateTrick : MonoBehaviour
{
    public AccelerateType AType;
    public float ZDistance;
    public float ZSpeed;
    public float SpeedFactor;

    private Material mat;
    public float UVAnimSpeed = 0.5f;
    private bool activeUVAnim;


    void Update()
    {
        if (activeUVAnim)
        {
            anim4UV();
        }
    }

    private void anim4UV()
    {
        mat.mainTextureOffset = new Vector2(0, -(Time.time * UVAnimSpeed));
    }

    void OnBecameVisible()
    {
        if (mat == null)
        {
            mat = renderer.material;
        }
        activeUVAnim = true;
    }

    void OnBecameInvisible()
    {
        activeUVAnim = false;
    }
}
