/*
 * Singleton set in Awake; Init must run before Config is read, since Config is only built there.
 */
using UnityEngine;

public class QuestionManager :MonoBehaviour
{
    public static QuestionManager m_pIns = null;
    private void Awake()
    {
        m_pIns = this;
    }
    
    public QuestionConfig Config { get; private set; }
    public void Init()
    {
        Config = new QuestionConfig();
    }
}
