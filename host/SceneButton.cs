// An NGUI button of the scene: the object a player presses, and the handler that its onClick calls on a
// script. The scene builds them (Scenes.Buttons.cs); `click` presses one only while its object is on screen.
using UnityEngine;

namespace Host
{
    public class SceneButton : MonoBehaviour
    {
        public MonoBehaviour Target;
        public string Handler;
    }
}
