// Stand-in for EZGUI's SpriteText (a 3D text mesh): the text it shows and its colour.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    string m_Text = "";
    public string Text { get { return m_Text; } set { m_Text = value ?? ""; } }
}
