/*
 * Shows the tutorial's dialog texts one at a time on a single label and keeps DialogIndex, the
 * next text to show. Init, run once LocalInfoLogic is ready, restores DialogIndex from the saved
 * node. Showing the text that makes DialogIndex reach TutorialKeyNode or TutorialBossNode saves
 * that text's index, so a later run resumes just after it. Tapping the dialog runs
 * Invoke_NextDialog, which hides it and, depending on the text just shown, either starts a game
 * step or shows the next text.
 */
using UnityEngine;

public class TutorialDialogManager : MonoBehaviour
{
    public static TutorialDialogManager m_pIns = null;

    public GameObject m_DialogObj;
    public UILabel m_DialogLabel;
    public GameObject m_ForceClickFinger;

    // 第一局的关键教程做完的节点, Boss教程开始的节点
    public int TutorialKeyNode = 10;
    public int TutorialBossNode = 18;

    // 下一个要显示的对话
    public int DialogIndex = 0;
    // 存档的节点: 新的一局从它的下一个对话开始
    public int TutorialDialogNode = -1;

    /// <summary>
    /// Indexed by DialogIndex, so the node numbers and the cases in Invoke_NextDialog are positions
    /// in this array (0 to 22).
    /// </summary>
    string[] m_DialogTexts = {
        "嗨，我是大头儿子！我来教你怎么跑。",
        "路上有怪物，快跑、躲开，多捡金币！",
        "出发吧！",
        "向上滑动，跳起来。",
        "左右滑动，换跑道。",
        "到了路口左右滑动，转弯。",
        "倾斜手机，捡旁边的金币。",
        "点击屏幕，把武器扔向怪物。",
        "磁铁会把身边的金币吸过来。",
        "现在尽情地跑吧！",
        "哎呀！复活继续跑。",
        "用冲刺往前冲。",
        "跑完了！让你变得更强吧。",
        "金币可以升级英雄。",
        "道具升级后持续得更久。",
        "我们来升级纸飞机，",
        "还有磁铁。",
        "打开道具商店。",
        "死神就在前面，追上它！",
        "扔武器打它！",
        "打败它了！快捡奖励。",
        "这次被它抓住了。",
        "教程完成，玩得开心！"
    };

    void Awake()
    {
        m_pIns = this;
        // Starts hidden until TutorialDialogLogicNew shows a text.
        m_DialogObj.SetActive(false);
    }

    public void Init()
    {
        ResetForceClick();
        LoadTutorialInfo();
    }

    public void LoadTutorialInfo()
    {
        TutorialDialogNode = LocalInfoLogic.m_pIns.GetInt("TutorialDialogNode", -1);
        // With no save the node is -1, so DialogIndex starts at 0; a saved 9 gives 10, which
        // already counts for FinishKeyNode.
        DialogIndex = TutorialDialogNode + 1;
    }

    public bool FinishKeyNode()
    {
        return DialogIndex >= TutorialKeyNode;
    }

    /// <summary>
    /// 教程中显示还没显示过的对话, -1 为下一个对话
    /// </summary>
    public bool TutorialDialogLogic(int _index)
    {
        // An explicit index below DialogIndex was already shown: with DialogIndex 5, asking for 3
        // returns false, asking for 5 or 7 shows it, and -1 shows text 5.
        if (!TutorialManager.m_pIns.m_Enable || (_index != -1 && _index < DialogIndex))
        {
            return false;
        }
        TutorialDialogLogicNew(_index == -1 ? DialogIndex : _index);
        return true;
    }

    public void TutorialDialogLogicNew(int _index)
    {
        // DialogIndex points past the shown text, so _index must lie within the array; showing 9
        // sets it to 10, which matches TutorialKeyNode and saves 9.
        DialogIndex = _index + 1;
        m_DialogObj.SetActive(true);
        m_DialogLabel.text = m_DialogTexts[_index];
        if (DialogIndex == TutorialKeyNode || DialogIndex == TutorialBossNode)
        {
            TutorialDialogNode = _index;
            LocalInfoLogic.m_pIns.SetInt("TutorialDialogNode", _index);
        }
    }

    /// <summary>
    /// 点击对话框: 同一节点的下一页, 或者该节点之后的操作
    /// </summary>
    public void Invoke_NextDialog()
    {
        m_DialogObj.SetActive(false);
        SoundController.m_pIns.PlaySoundByName("Button");
        // DialogIndex - 1 is the text just shown; the default case chains straight to the next
        // text, other cases start a game step instead, and 11 and 22 do nothing.
        switch (DialogIndex - 1)
        {
            case 2:
                InitPanelLogic.m_pIns.OpenTween();
                GameUIController.m_pIns._invoke_StartGame();
                UILogic.m_pIns.BringIn(PANEL_NAME.MAIN_PANEL);
                UILogic.m_pIns.PushPanel(PANEL_NAME.CHARACTER_PANEL);
                UILogic.m_pIns.PushPanel(PANEL_NAME.PAUSE_PANEL);
                MainPanelLogic.m_pIns.InitShow();
                break;
            case 6:
                MainCameraAnimController.m_pIns.StartGameTruly();
                break;
            case 7:
            case 9:
            case 18:
            case 19:
            case 20:
                GameUIController.m_pIns.PauseGame(false);
                break;
            case 10:
                GameUIController.m_pIns.ShowResurrectTip();
                MainPanelLogic.m_pIns.ForceRevive();
                break;
            case 11:
            case 22:
                break;
            case 12:
                FinishPanelLogic.m_pIns.ForceIntoUpgrade();
                break;
            case 17:
                PowerupsPanelLogic.m_pIns.ForcePowerup();
                break;
            case 21:
                TutorialManager.m_pIns.ProcessMessage(TUTORIAL_MESSAGE.HERO_DIE);
                break;
            default:
                TutorialDialogLogic(-1);
                break;
        }
    }

    /// <summary>
    /// 手指指向要点击的按钮
    /// </summary>
    public void ForceClick(Vector3 _pos, string _animName)
    {
        m_ForceClickFinger.SetActive(true);
        m_ForceClickFinger.transform.localPosition = _pos;
        // Plays _animName on the finger's Animation; ResetForceClick stops it and hides the
        // finger.
        m_ForceClickFinger.animation.Play(_animName);
    }

    public void ResetForceClick()
    {
        m_ForceClickFinger.animation.Stop();
        m_ForceClickFinger.SetActive(false);
    }
}
