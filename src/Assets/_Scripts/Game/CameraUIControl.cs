/*
 * Locks this camera's aspect at 2:3 and turns fog off only while it renders.
 */
using UnityEngine;

public class CameraUIControl : MonoBehaviour
{
    void Awake()
    {
        this.camera.aspect = 0.6666667f;
    }


    void OnPreRender()
    {
        RenderSettings.fog = false;
    }

    void OnPostRender()
    {
        RenderSettings.fog = true;
    }
}
