/*
 * Holds the dialog entry points for the attack, magnet and item tutorials; each one pauses the
 * game and opens a dialog by index. AttackTutorial needs TutorialAttack's Awake to have run, since
 * it calls that component's static instance.
 */
using UnityEngine;

public class TutorialLogic : MonoBehaviour
{
    public static TutorialLogic m_pIns = null;
    void Awake()
    {
        m_pIns = this;
    }

    public void MagnetTutorial()
    {
        Debug.LogError("Magnet Tutorial !!!!!!!!!!!!!!!!!!!");
        GameUIController.m_pIns.PauseGame(true);
        TutorialDialogManager.m_pIns.TutorialDialogLogic(8);
    }

    public void AttackTutorial()
    {
        GameUIController.m_pIns.PauseGame(true);
        TutorialDialogManager.m_pIns.TutorialDialogLogic(7);
        TutorialAttack.m_pIns.ShowTips();
    }

    public void ItemPurchaseUseTutorial()
    {
        // Does nothing unless the dialog has reached index 11.
        if (TutorialDialogManager.m_pIns.DialogIndex == 11)
        {
            GameUIController.m_pIns.PauseGame(true);
            TutorialDialogManager.m_pIns.TutorialDialogLogic(11);

            MainPanelLogic.m_pIns.ForceUseShield();
        }
    }
}
