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

    string[] m_DialogTexts = {
        "Hi, I'm Big Head! Let me show you how to run.",
        "Monsters are about. Run, dodge and grab the coins!",
        "Let's go!",
        "Swipe up to jump.",
        "Swipe left or right to change lanes.",
        "Swipe left or right at a corner to turn.",
        "Tilt the phone to pick up coins beside you.",
        "Tap the screen to throw your weapon at monsters.",
        "A magnet pulls in the coins around you.",
        "Now run as far as you can!",
        "Oops! Revive and run on.",
        "Use a dash to rush ahead.",
        "Run over! Let's make you stronger.",
        "Coins upgrade your hero.",
        "Power-ups last longer when upgraded.",
        "Let's upgrade the paper plane,",
        "and the magnet.",
        "Open the power-ups.",
        "The Death is ahead. Catch it!",
        "Throw your weapon to hit it!",
        "You beat it! Grab the reward.",
        "It got you this time.",
        "Tutorial complete. Have fun!"
    };

    void Awake()
    {
        m_pIns = this;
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
        if (!TutorialManager.m_pIns.m_Enable || (_index != -1 && _index < DialogIndex))
        {
            return false;
        }
        TutorialDialogLogicNew(_index == -1 ? DialogIndex : _index);
        return true;
    }

    public void TutorialDialogLogicNew(int _index)
    {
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
        m_ForceClickFinger.animation.Play(_animName);
    }

    public void ResetForceClick()
    {
        m_ForceClickFinger.animation.Stop();
        m_ForceClickFinger.SetActive(false);
    }
}
