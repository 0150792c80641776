/*
 * Shows a buff value as "+N" on a label and records the animation clip's length so callers can
 * time the tip.
 */
using UnityEngine;

public class BuffTipAnim : MonoBehaviour
{
    public UILabel BuffValueTxt;

    public Animation Anim;

    public float AnimLength { get; private set; }

    public void SetBuff(int _buffValue)
    {
        BuffValueTxt.SetText("+" + _buffValue);

        AnimLength = Anim.clip.length;
    }
	
}
