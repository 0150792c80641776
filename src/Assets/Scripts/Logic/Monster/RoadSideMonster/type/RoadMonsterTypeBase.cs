/*
 * Runs one roadside monster: Init builds its AI and starts its animation, and Update then drives
 * that AI each frame. A trigger hit from the player or a weapon launches the monster upward until
 * it deactivates itself. While it flies, it is listed in RoadSideMonsterManager so that pausing
 * reaches its animation.
 */
using UnityEngine;

public abstract class RoadMonsterTypeBase : MonoBehaviour {

    public AIBase AIObj;

    public bool isFlayAway = false;

    public MonsterState m_monsterState = MonsterState.ALIVE;
    private static readonly float flyAwayAnimSpeed = 4f;
    private static readonly string animFlyAway = "Fly";
    private static readonly float beAttackAwayDistance = 2.8f;
    private static readonly float flyAwaySpeed = 10;
    private static readonly float rollSpeed = 10f;

    void Awake() {
        m_monsterState = MonsterState.ALIVE;
        isFlayAway = false;
    }

    public virtual void Init(MonsterAIType _monsterAIType) {
        AIObj = AILogicManager.m_pIns.CreateAIBehaviour(gameObject, _monsterAIType);
        AIObj.PlayAnim();
        m_monsterState = MonsterState.ALIVE;
    }

    // Update is called once per frame
    void Update() {
        // Nothing runs until Init has created the AI.
        if (AIObj == null) {
            return;
        }
        CallUpdate();
    }

    public virtual void CallUpdate() {

        // Paused games and dead monsters do nothing, so a monster that has finished flying never
        // moves again.
        if (GameUIController.m_pIns.m_PauseGame ||
            m_monsterState != MonsterState.ALIVE) {
            return;
        }
        if (isFlayAway) {
            flayAway();
        }

        if (AIObj.StartAction) {
            AIObj.DoAction();
        }
    }

    void beAttack() {
        int _index = Random.Range(1, 3);
        Animation _anim = animation;
        _anim[animFlyAway].speed = flyAwayAnimSpeed;
        _anim[animFlyAway].wrapMode = WrapMode.Loop;
        _anim.CrossFade(animFlyAway);

        // Registering here lets RoadSideMonsterManager pause this animation while the monster
        // flies; flayAway removes it again.
        RoadSideMonsterManager.m_pIns.Add(this);
        isFlayAway = true;
        // Stops the AI movement so only the fly-away movement applies.
        AIObj.StartAction = false;

        SoundController.m_pIns.PlaySoundByName("Hit");
        GameObject hitEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_HIT_MONSTER, transform.position + new Vector3(0, 0.5f, 2), Quaternion.identity);
        GameObject.Destroy(hitEffect, 2f);
    }

    void flayAway() {
        Vector3 _curPos = transform.localPosition;
        // At flyAwaySpeed 10 this is 10 units per second up and 40 forward, so from y 0 the
        // monster passes y 30 after about three seconds.
        Vector3 _move = new Vector3(0, 1, 4);
        _curPos = _curPos + _move * Time.deltaTime * flyAwaySpeed;
        transform.localPosition = _curPos;
        if (transform.localPosition.y > 30) {
            isFlayAway = false;
            m_monsterState = MonsterState.DEAD;
            gameObject.SetActive(false);
            RoadSideMonsterManager.m_pIns.Remove(this);
        }
    }

    void OnTriggerEnter(Collider other) {
        // A monster that is already flying ignores further hits but still handles TriggerEnter
        // objects below.
        if (!isFlayAway) {
            if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Weapon")) {
                // With the Anim2Fruit skill, a weapon hit hands the monster to that skill instead
                // of knocking it away; the ExCoin skill applies to either tag and still knocks it
                // away.
                if (other.gameObject.CompareTag("Weapon") && RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.Anim2Fruit)) {
                    ((SkillAnim2Fruit)RoleRunLogic.m_pIns.CurSkill).UseAnim2FruitSkill(transform);
                } else if (RoleRunLogic.m_pIns.CurSkill.CurSkillType.Equals(SkillType.ExCoin)) {
                    Debug.LogError("before UseExCoinSkill");
                    ((SkillExCoin)RoleRunLogic.m_pIns.CurSkill).UseExCoinSkill();
                    this.beAttack();
                } else {
                    this.beAttack();
                }
                ScoreMultipleLogic.m_pIns.AddMultiple();
                //记录怪物杀灭量
                RoleRunLogic.m_pIns.CurStatisticsInfo.MonsterKill++;

                SoundController.m_pIns.PlaySoundByName("FlyingMonster");
                SoundController.m_pIns.PlaySoundByName("Hit");
                return;
            }
        }

        // Objects whose tag starts with TriggerEnter are pushed 50 units along their local z.
        if (other.gameObject.tag.StartsWith("TriggerEnter")) {
            Debug.Log("zzzzzzzzzzzzzzzzzzzzzz");
            other.transform.localPosition += new Vector3(0, 0, 50f);
        }
    }
}
