/*
 * Opens a purchase window for one hero and buys it. OnEnter shows the hero's name and unlock cost.
 * Invoke_BuyRole then does one of three things: it hands IronFaceMan to PayManager; it sets
 * buyRoleIAP when currency is short; or it unlocks and records the hero, then refreshes the
 * character panel or remembers the hero for later. curBuyRoleIndex links the two calls, so OnEnter
 * must run first.
 */
using UnityEngine;
using HeroType = GameLogicNew.RoleLogicNew.HeroType;

/// <summary>
/// 解锁角色弹窗（角色界面开始游戏时角色未解锁，或复活界面推荐的角色）
/// </summary>
public class UnLockCharacterWin : MonoBehaviour
{
    public static UnLockCharacterWin m_pInstance = null;

    public GameObject WinObj;
    public UILabel text_RoleName;
    public UILabel text_UnlockCost;

    //钱不够时去购买金币/糖果，买到后回到本窗口
    public bool buyRoleIAP = false;
    //游戏中买到的角色，回到角色界面时使用
    public bool gameBuyRole = false;
    public int gameBuyRoleIndex;
    public int curBuyRoleIndex;

    private void Awake()
    {
        m_pInstance = this;
    }

    public void OnEnter(int _heroType)
    {
        this.curBuyRoleIndex = _heroType;
        this.text_RoleName.SetText(GameRunningData.m_pIns.LoadedHeroInfoMap[_heroType].RoleConfigInfoObj.CurRoleName);
        this.text_UnlockCost.SetText(string.Empty);
        if (_heroType != HeroType.IronFaceMan)
        {
            // Each pair overwrites the label, so it ends on the last pair's amount. IronFaceMan,
            // or a cost with no pairs, leaves the label empty.
            foreach (CurrencyTypeValuePair pair in GameRunningData.m_pIns.ComputeUnlockNeed(_heroType))
            {
                this.text_UnlockCost.SetText(pair.CurrencyValue);
            }
        }
        this.WinObj.SetActive(true);
    }

    public void Invoke_BuyRole()
    {
        this.buyRoleIAP = false;
        if (this.curBuyRoleIndex == HeroType.IronFaceMan)
        {
            this.WinObj.SetActive(false);
            PayManager.m_pIns.Invoke_BuyIronMan();
            return;
        }
        if (!ExMethod.IsCurrencyEnough(GameRunningData.m_pIns.CurrencyInfoMap, GameRunningData.m_pIns.ComputeUnlockNeed(this.curBuyRoleIndex)))
        {
            // The window stays open here, with only buyRoleIAP set.
            this.buyRoleIAP = true;
            return;
        }
        // The window closes and the hero is unlocked only after the currency check passes.
        this.WinObj.SetActive(false);
        GameRunningData.m_pIns.UnlockHero(this.curBuyRoleIndex);
        CollectInfoManager.instance.UnlockRole(this.curBuyRoleIndex);
        PopPackageLogic.m_pIns.HandRoleSucesss(this.curBuyRoleIndex);
        if (UILogic.m_pIns.CurPanelName == PANEL_NAME.CHARACTER_PANEL)
        {
            CharacterPanelLogic.m_pIns.Init();
        }
        else
        {
            this.gameBuyRole = true;
            this.gameBuyRoleIndex = this.curBuyRoleIndex;
        }
    }

    public void Invoke_Close()
    {
        this.buyRoleIAP = false;
        this.WinObj.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
    }
}
