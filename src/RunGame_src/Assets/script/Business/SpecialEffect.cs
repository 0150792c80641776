using UnityEngine;

/// <summary>
/// 道具特效脚本
/// </summary>
public class SpecialEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The "SpecialEffect" sorting layer must exist in the project; order 3 draws above lower
        // orders in that layer.
        particleSystem.renderer.sortingLayerName = "SpecialEffect";
        particleSystem.renderer.sortingOrder = 3;
    }
}
