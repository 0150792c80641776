using UnityEngine;


public class UI_MainMenu : MonoBehaviour
{
    public Texture BackGround;

    // Use this for initialization
    void Start()
    {
        // Loads the "game" scene as soon as this one starts. The scene must be in the build
        // settings.
        Application.LoadLevel("game");
    }

    // Update is called once per frame
    void Update()
    {

    }


}
