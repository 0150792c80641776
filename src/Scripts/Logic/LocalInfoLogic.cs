/*
 * Sets LocalInfoLogic.m_pIns in Awake and, from Start, runs a coroutine that initializes the
 * game's managers in a fixed order. Most steps yield one frame, so the work spreads over many
 * frames. A later step can read state from an earlier one, as the IPDash grant does with the
 * tutorial and item managers.
 */
using System.Collections;
using UnityEngine;
using GameLogicNew.ItemLogic;

/// <summary>
/// Local info base logic.
/// </summary>
public class LocalInfoLogic : LocalInfoBase
{
    #region Singleton

    public static LocalInfoLogic m_pIns = null;

    void Awake()
    {
        // Other components read saved values through m_pIns, so they depend on this Awake having
        // run first.
        m_pIns = this;
    }

    #endregion

    void Main()
    {
        //Assets
        SkillManager.m_pIns.Init();
        RolePropertyManager.m_pIns.Init();
        ItemClassManager.m_pIns.Init();
        GameRunningData.m_pIns.InitArchiveLogic();
        UILogic.m_pIns.Init();
    }

    void Start()
    {
        StartCoroutine(init());
    }

    IEnumerator init()
    {
        SIInfoManager.m_pIns.Init();
        yield return null;
        SI4HeroManager.m_pIns.Init();
        yield return null;
        MagicBoxManager.m_pIns.Init();
        yield return null;
        MBSystem.m_pIns.Init();
        yield return null;
        LotteryManager.m_pIns.Init();
        yield return null;
        // The dialog manager is initialized only when tutorials are on.
        if (TutorialManager.m_pIns.m_Enable)
        {
            TutorialDialogManager.m_pIns.Init();
            yield return null;
        }
        QuestionManager.m_pIns.Init();
        yield return null;
        // During the tutorial with no dialog node set, a player holding no IPDash is given one, so
        // they always have one to use.
        if (TutorialManager.m_pIns.m_Enable
            && TutorialDialogManager.m_pIns.TutorialDialogNode <= -1
            && ItemClassManager.m_pIns.ItemRunningObj.GetItemSurplusNumber(ItemType.IPDash) < 1
        )
        {
            ItemClassManager.m_pIns.GetItem(ItemType.IPDash, 1, false);
        }
        yield return null;
        BoxManager.m_pIns.Init();
        yield return null;
        ChipManager.m_pIns.Init();
        yield return null;
        RoadInfoManager.GetSingleton().Init();
        yield return null;
    }
}
