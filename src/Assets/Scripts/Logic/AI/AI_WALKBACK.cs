/*
 * Drives a monster that walks back along negative local z: PlayAnim turns it to 180 degrees yaw
 * and loops a randomly chosen walk clip, and DoAction moves it on each frame the AI is active.
 */
using UnityEngine;

public class AI_WALKBACK : AIBase {

    public AI_WALKBACK(GameObject _monster): base(MonsterAIType.WALKBACK, _monster) {

    }

    private static readonly Vector3 ROADSIDE_ROT_WALKBACK = new Vector3(0, 180f, 0);
    private static readonly float walkAnimSpeed = 1f;
    private static readonly float walkSpeed = 3f;
    private static readonly string animWalk = "Walk";

    override public void PlayAnim() {
        // Integer Random.Range excludes the max, so this yields 1 or 2, picking Walk1 or Walk2.
        int _index = Random.Range(1, 3);
        string _animName = animWalk + _index.ToString();
        Animation _anim = Monster.animation;
        Monster.transform.eulerAngles = ROADSIDE_ROT_WALKBACK;
        _anim[_animName].speed = walkAnimSpeed;
        _anim[_animName].wrapMode = WrapMode.Loop;
        _anim.CrossFade(_animName);
    }

    override public void DoAction() {
        Vector3 _curPos = Monster.transform.localPosition;
        Vector3 _move = new Vector3(0f, 0f, -1f);
        // At walkSpeed 3 the monster covers 3 units per second, e.g. 0.05 per frame at 60 frames
        // per second.
        _curPos = _curPos + _move * Time.deltaTime * walkSpeed;
        Monster.transform.localPosition = _curPos;
    }

}
