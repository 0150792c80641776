/*
 * Singleton component set in Awake; m_pIns stays null until its object has awoken.
 */
using UnityEngine;

//吃到的金币飞走时挂在这个节点下
public class CoinAnim : MonoBehaviour
{
    public static CoinAnim m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }
}
