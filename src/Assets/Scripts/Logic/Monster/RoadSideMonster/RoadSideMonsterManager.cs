/*
 * Keeps a shared list of roadside monsters, reached through the instance set in Awake, so their
 * animations can be paused or reset together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoadSideMonsterManager : MonoBehaviour {

    public static RoadSideMonsterManager m_pIns = null;

    /// <summary>
    /// Monsters add themselves here when hit and remove themselves once they finish flying away.
    /// </summary>
    private IList<RoadMonsterTypeBase> monsterLst = new List<RoadMonsterTypeBase>();

    void Awake() {
        m_pIns = this;
    }

    public void Add(RoadMonsterTypeBase _monster) {
        monsterLst.Add(_monster);
    }

    public void Remove(RoadMonsterTypeBase _monster) {
        monsterLst.Remove(_monster);
    }

    public void Pause(bool _state) {
        // Inverted, so Pause(true) stops each monster's animation and Pause(false) resumes it.
        _state = !_state;
        foreach (RoadMonsterTypeBase _monster in monsterLst) {
            _monster.gameObject.animation.enabled = _state;
        }
    }

    public void Reset() {
        foreach (RoadMonsterTypeBase _monster in monsterLst) {
            _monster.gameObject.animation.enabled = true;
        }
        // Animations are re-enabled before clearing so no monster stays frozen after a reset.
        monsterLst.Clear();
    }
}
