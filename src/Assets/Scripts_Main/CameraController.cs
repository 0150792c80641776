using UnityEngine;

/// <summary>
/// This script is used to control the movement of the camera, to adapt to different scenarios.
/// </summary>

public class CameraController : MonoBehaviour {
    public Camera MainCamera;
    public Camera UICamera;

    public static CameraController m_pIns = null;

    void Awake() {
        m_pIns = this;
    }

    #region camera set
    public void MainPanelRoleSetCamera() {
        MainCamera.SetViewArea(0.3f, 60f);
        // The camera with the higher depth draws last, so the UI camera renders over the main
        // camera here; the reset method swaps this back.
        MainCamera.depth = 0;
        UICamera.depth = 1;
    }

    public void MainPanelRoleResetCamera() {
        MainCamera.SetViewArea(-3f, 4.8f);
        MainCamera.depth = 1;
        UICamera.depth = 0;
    }

    /// <summary>
    /// Set character panel's camera.
    /// </summary>
    public void CharacterPanelRoleSetCamera() {
        MainCamera.orthographic = true;
        MainCamera.SetViewArea(-3f, 4.8f);

        UICamera.depth = 0;
        Vector3 pos = MainCamera.transform.localPosition;
        // Only x differs from the reset position (-14.7 versus 0); y and z stay at 0.072 and
        // -0.53.
        pos = new Vector3(-14.7f, 0.072f, -0.53f);
        MainCamera.transform.localPosition = pos;
    }

    public void CharacterPanelRoleResetCamera() {

        Vector3 pos = MainCamera.transform.localPosition;
        pos = new Vector3(0f, 0.072f, -0.53f);
        MainCamera.transform.localPosition = pos;
    }
    #endregion
}
