/*
 * Runs the slot-machine panel as a state machine held in m_State. Reset reshuffles the result bag
 * and enters SLOT_BEGINNING. BeginSpin spends one slot use and spins every reel. PullSlot picks
 * the result and stops the reels on it. EndSpin grants the reward and schedules the next
 * BeginSpin, Revive, or a retry through string-named Invoke calls, so renaming those methods
 * breaks the loop. Update flashes the result word indexed by state or result, and m_fTimer, set by
 * EndSpin or DisplaySlotResult, limits how long it flashes.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class UI_SlotMachine : MonoBehaviour
{
    public MACHINE_STATE m_State;
    public UI_Slot[] m_SlotArray;
    /// <summary>
    /// Indexed by (int)m_SpinResult and by the fixed indices 6 and 7, so it needs at least eight
    /// entries.
    /// </summary>
    public GameObject[] m_ResultWord;
    public SLOT_ITEM m_SpinResult = SLOT_ITEM.NOTHING;
    public SpriteText m_SpriteText;
    public SpriteText m_MoneyReward;
    public Animation m_PullRoot;
    public int m_SlotNum;
    float m_fTimer = 0f;
    float m_fFlashTimer = 0f;
    public GameObject m_RewardPanel;
    public GameObject m_RewardTipOpen;
    PANEL_FOLD_STATE m_foldState = PANEL_FOLD_STATE.FOLD; // 默认折叠 fold
    public static Vector3 FOLD_POS = new Vector3(0f, 0f, -30f);
    public static Vector3 UNFOLD_POS = new Vector3(0f, 190f, -30f);
    /// <summary>
    /// The coin and soul buffs and the dash only raise a flag on the prop manager. The money
    /// entries do nothing here; the amount only appears as text through showMoneyReward.
    /// </summary>
    readonly IDictionary<SLOT_ITEM, Action> slotAwardMap = new Dictionary<SLOT_ITEM, Action>
    {
        { SLOT_ITEM.DASH, () => PropLogicManager.m_pIns.PropBoostAhead.BuffPropItemFlagBySlot = true },
        { SLOT_ITEM.DOUBLE_COIN, () => PropLogicManager.m_pIns.PropDoubleCoin.BuffPropItemFlagBySlot = true },
        { SLOT_ITEM.DOUBLE_SOUL, () => PropLogicManager.m_pIns.PropDoubleSoul.BuffPropItemFlagBySlot = true },
        { SLOT_ITEM.MONEY_SMALL, () => { } },
        { SLOT_ITEM.MONEY_LARGE, () => { } },
    };
    public static UI_SlotMachine m_pIns = null;
    // Use this for initialization
    void Awake()
    {
        m_pIns = this;
    }

    void Start()
    {

    }

    public void InitSlotNum(int _slotNum)
    {
        SetSpinNum(_slotNum);   //与规划表同步
    }

    public void SetSpinNum(int num)
    {
        m_SlotNum = num;
        m_SpriteText.Text = m_SlotNum + "";
        // Only a negative count ends the session; a count of zero does not call Finish.
        if (m_SlotNum < 0)
        {
            Finish();

        }
    }

    // Update is called once per frame
    void Update()
    {
        // SLOT_BEGINNING flashes word 6 and the zero state flashes word 7. In SLOT_DISPLAY the
        // word matching the result flashes. Every other state returns before any renderer changes.
        int index = 0;
        if (m_State == MACHINE_STATE.SLOT_BEGINNING)
        {
            index = 6;

        }
        else if (m_State == default(MACHINE_STATE))
        {
            index = 7;
            initResultWord();
            m_MoneyReward.gameObject.renderer.enabled = false;
            m_SpinResult = SLOT_ITEM.NOTHING;
        }
        else if (m_SpinResult != SLOT_ITEM.NOTHING && m_State == MACHINE_STATE.SLOT_DISPLAY)
        {
            index = (int)m_SpinResult;
        }
        else
        {
            return;
        }


        // Once m_fTimer is used up, the word is left visible and stays steady.
        if (m_fTimer <= 0)
        {
            m_ResultWord[index].renderer.enabled = true;
            if (m_SpinResult == SLOT_ITEM.MONEY_LARGE || m_SpinResult == SLOT_ITEM.MONEY_SMALL || m_SpinResult == default(SLOT_ITEM))
            {
                m_MoneyReward.gameObject.renderer.enabled = true;
            }
            return;
        }
        m_fTimer -= Time.deltaTime;
        m_fFlashTimer -= Time.deltaTime;

        // m_fFlashTimer starts at zero, so the first frame toggles right away. With m_fTimer at 3,
        // the word toggles about six times, 0.5 s apart.
        if (m_fFlashTimer <= 0)
        {
            m_ResultWord[index].renderer.enabled = !m_ResultWord[index].renderer.enabled;
            if (m_SpinResult == SLOT_ITEM.MONEY_LARGE || m_SpinResult == SLOT_ITEM.MONEY_SMALL || m_SpinResult == default(SLOT_ITEM))
            {
                m_MoneyReward.gameObject.renderer.enabled = !m_MoneyReward.gameObject.renderer.enabled;
            }
            m_fFlashTimer = 0.5f;
        }
    }

    public void Reset()
    {
        m_SpinResult = SLOT_ITEM.NOTHING;
        initResultWord();
        m_MoneyReward.gameObject.renderer.enabled = false;

        SetPanelState(PANEL_FOLD_STATE.FOLD);

        // Reshuffling the bag makes a fresh session start its draws from a new order.
        Common.Shuffle_INT.ForceShuffle("SlotMachine_Random_Result");
        SetState(MACHINE_STATE.SLOT_BEGINNING);
    }

    void initResultWord()
    {
        for (int i = 0; i < m_ResultWord.Length; i++)
        {
            m_ResultWord[i].renderer.enabled = false;
        }
    }

    public void BeginSpin()
    {
        // If UseSlot fails, the reels are left alone and the state is not changed. This ends the
        // chain of BeginSpin calls that EndSpin schedules.
        if (GameRunningData.m_pIns.PlayerInfoObj.UseSlot(1) == false)
        {
            MyDebug.LogError("Slot Count Not Enough!!");
            return;
        }

        for (int i = 0; i < m_SlotArray.Length; i++)
        {
            m_SlotArray[i].SpinFast();
        }

        initResultWord();
        m_MoneyReward.gameObject.renderer.enabled = false;
        SetState(MACHINE_STATE.SLOT_SPIN);
    }

    public void EndSpin()
    {
        if (m_SpinResult == SLOT_ITEM.NOTHING)
        {
            // A losing spin retries after 1 s and spends another slot use. The chain goes on until
            // UseSlot fails.
            Invoke("BeginSpin", 1f);
            SoundController.m_pIns.PlaySoundByName("SlotFaild");
        }
        else if (m_SpinResult == SLOT_ITEM.REVIVE)
        {
            // A revive grants no map reward and schedules no further spin.
            Invoke("Revive", 2.3f);
            m_fTimer = 3f;
            SoundController.m_pIns.PlaySoundByName("SlotWin");
        }
        else
        {
            SlotReward(m_SpinResult);
            Invoke("BeginSpin", 2.3f);
            m_fTimer = 3f;
            if (m_SpinResult == SLOT_ITEM.MONEY_LARGE || m_SpinResult == SLOT_ITEM.MONEY_SMALL)
            {
                SoundController.m_pIns.PlaySoundByName("SlotWinCoins");
            }
            else
            {
                SoundController.m_pIns.PlaySoundByName("SlotWin");
            }
        }

        // Setting SLOT_DISPLAY directly, instead of calling SetState, is what makes Update flash
        // the result word.
        m_State = MACHINE_STATE.SLOT_DISPLAY;
        showMoneyReward();
    }

    void showMoneyReward()
    {
        // Column 1 of Common.SLOTMACHINE holds the amount. Rows 2, 1 and 0 match MONEY_LARGE,
        // MONEY_SMALL and the zero SLOT_ITEM value.
        int nIndex = 1;
        if (m_SpinResult == SLOT_ITEM.MONEY_LARGE)
        {
            ExMethod.SetText(m_MoneyReward, Common.SLOTMACHINE[2, nIndex]);
        }
        else if (m_SpinResult == SLOT_ITEM.MONEY_SMALL)
        {
            ExMethod.SetText(m_MoneyReward, Common.SLOTMACHINE[1, nIndex]);
        }
        else if (m_SpinResult == default(SLOT_ITEM))
        {
            ExMethod.SetText(m_MoneyReward, Common.SLOTMACHINE[0, nIndex]);
        }
        else
        {
            m_MoneyReward.gameObject.renderer.enabled = false;
        }
    }

    public void Finish()
    {
        m_State = MACHINE_STATE.SLOT_STOP;
        // Index 7 is the time-out word. GameOver only switches the music, 2 s later.
        m_ResultWord[7].renderer.enabled = true;   // time out

        Invoke("GameOver", 2f);

    }

    public void GameOver()
    {
        MusicController.m_pIns.PlayMusicByIndex(4);   //GameOver

    }
    public void Revive()
    {
        GameUIController.m_pIns.Revive(1f);
    }

    public void DisplaySlotResult()
    {
        initResultWord();
        if (m_SpinResult == SLOT_ITEM.NOTHING)
        {
            return;
        }
        int index = (int)m_SpinResult;

        m_ResultWord[index].renderer.enabled = true;
        m_fTimer = 2f;

    }

    public void PullSlot()
    {
        // Pulling does nothing until Reset or SetState moves the machine out of its zero state. It
        // also does nothing outside SLOT_SPIN, so extra pulls during SLOT_SLOW are ignored.
        if (m_State == default(MACHINE_STATE))
        {
            return;
        }

        if (m_State == MACHINE_STATE.SLOT_SPIN)
        {
            m_PullRoot["Pull"].speed = 1.5f;
            m_PullRoot.Play();

            m_SpinResult = SlotRandomResult();
            if (m_SpinResult == SLOT_ITEM.NOTHING)
            {
                // For a losing spin, each reel stops on a value drawn from this second bag. Its
                // twelve entries hold 0 to 5 twice each.
                Common.Shuffle_INT.CreateShuffleBag("SlotMachine_Random_Result_Lose", new int[] { 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5 });
                for (int i = 0; i < m_SlotArray.Length; i++)
                {
                    SLOT_ITEM randSlot = (SLOT_ITEM)Common.Shuffle_INT.GetShuffle("SlotMachine_Random_Result_Lose");
                    m_SlotArray[i].StopAtItem(randSlot);
                }
                Common.Shuffle_INT.ForceShuffle("SlotMachine_Random_Result_Lose");
            }
            else
            {
                for (int i = 0; i < m_SlotArray.Length; i++)
                {
                    m_SlotArray[i].StopAtItem(m_SpinResult);
                }
            }
            
            // SLOT_SLOW blocks more pulls until EndSpin moves the machine on.
            m_State = MACHINE_STATE.SLOT_SLOW;
        }
    }

    public void SlotReward(SLOT_ITEM RewardItem)
    {
        Debug.Log("Slot Result  " + RewardItem);

        // The no-op lambda is passed as the fallback for results with no map entry.
        slotAwardMap.GetValueByKey(RewardItem, () => { }).Invoke();
    }

    public void SetState(MACHINE_STATE state)
    {
        m_State = state;
    }

    SLOT_ITEM SlotRandomResult()
    {
        // Of the bag's 15 entries, seven are 6, two each are 0 and 3, and one each are 1, 2, 4 and
        // 5. The drawn int is cast straight to SLOT_ITEM.
        Common.Shuffle_INT.CreateShuffleBag("SlotMachine_Random_Result", new int[] { 0, 0, 1, 2, 3, 3, 4, 5, 6, 6, 6, 6, 6, 6, 6 });
        int randNum = Common.Shuffle_INT.GetShuffle("SlotMachine_Random_Result");
        return (SLOT_ITEM)randNum;
    }

    public void UpdatePanel()
    {
        if (m_foldState == PANEL_FOLD_STATE.FOLD)
        {
            SetPanelState(PANEL_FOLD_STATE.UNFOLD);
        }
        else
        {
            SetPanelState(PANEL_FOLD_STATE.FOLD);
        }
    }

    void SetPanelState(PANEL_FOLD_STATE state)
    {
        m_foldState = state;
        // The open-tip button is visible and clickable only while the panel is folded.
        if (m_foldState == PANEL_FOLD_STATE.FOLD)
        {
            m_RewardPanel.transform.localPosition = FOLD_POS;
            m_RewardTipOpen.renderer.enabled = true;
            m_RewardTipOpen.collider.enabled = true;

        }
        else
        {
            m_RewardPanel.transform.localPosition = UNFOLD_POS;
            m_RewardTipOpen.renderer.enabled = false;
            m_RewardTipOpen.collider.enabled = false;
        }
    }
}
