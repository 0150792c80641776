// The bosses' objects (the boss logic on the chasing body, the bombs' manager, the HP bar and distance on the
// main panel), the lottery's reels on the lottery panel, the quiz's states and options on the question panel,
// and the magic box on the pre-run panel.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void BuildBossesAndLottery()
        {
            // The boss logic rides on the chasing body: bosses are its children and drop their rewards where it is.
            GameObject body = (Placed(typeof(DeathControl)) ?? Place(typeof(DeathControl), Root("DeathControl"))).gameObject;
            // The DeathControl already placed is reused, so there is only one chasing body.
            BossLogicManager blm = Place<BossLogicManager>(body);
            // The manager shares these lists rather than copying them. HostAssets.Register must
            // run before this, or they are null.
            blm.BossPrefabLst = HostAssets.BossPrefabs;
            blm.RewardPrefabLst = HostAssets.BossRewardPrefabs;
            Place<DeathLogic>(body);
            GameObject rewards = Root("BossRewardLogicManager");
            Place<BossRewardLogicManager>(rewards).BossRewardLogicObjLst = new List<BossRewardLogic> { Child(rewards, "BossRewardLogic").AddComponent<BossRewardLogic>() };
            BossAttackInfoManager bam = Place<BossAttackInfoManager>(Root("BossAttackInfoManager"));
            bam.WeaponPrefabLst = HostAssets.BossBombPrefabs;
            bam.DropPointAnimPrefab = HostAssets.BossDropTipPrefab;

            GameObject view = Child(Panel("MainPanel"), "BossView");
            BossViewLogic bv = Place<BossViewLogic>(view);
            GameObject hpBar = Child(view, "HPBar");
            bv.HPSprite = Child(hpBar, "HP").AddComponent<UISprite>();
            bv.LeftFlagTrans = Child(hpBar, "LeftFlag").transform;
            bv.RightFlagTrans = Child(hpBar, "RightFlag").transform;
            // The left flag stays at the origin, and the right flag is set 200 units to its right.
            bv.RightFlagTrans.localPosition = new Vector3(200f, 0f, 0f);
            bv.HPFlagPrefab = HostAssets.BossHPFlagPrefab;
            bv.MiTxt = Child(view, "Mi").AddComponent<UILabel>();
            bv.MiTxt.text = "米";
            bv.BossNameLst = new List<UISprite>();
            // Three name sprites, icons and icon animations, matching the three boss prefabs.
            // Object names count from 1, indices from 0.
            bv.BossIcon = new GameObject[3];
            bv.BossIconAnim = new Animation[3];
            for (int i = 0; i < 3; i++)
            {
                bv.BossNameLst.Add(Child(view, "BossName" + (i + 1)).AddComponent<UISprite>());
                bv.BossIcon[i] = Child(view, "BossIcon" + (i + 1));
                bv.BossIconAnim[i] = bv.BossIcon[i].AddComponent<Animation>();
            }

            // The lottery panel opens after a run (MainPanelLogic shows it); its reels stop together, the last one tells.
            GameObject lottery = Panel("LotteryPanel");
            // The panel is hidden before its view is placed, so the view starts on an inactive
            // panel.
            lottery.SetActive(false);
            Get<MainPanelLogic>().LotteryPanel = lottery;
            LotteryView lv = Place<LotteryView>(lottery);
            lv.m_SlotArray = new SlotItem[3];
            for (int i = 0; i < 3; i++) lv.m_SlotArray[i] = Child(lottery, "Slot" + (i + 1)).AddComponent<SlotItem>();
            lv.m_SlotArray[2].m_bNotifyEnd = true;

            // The older slot machine, which spends the player's own slot count: three reels, the result words
            // (six rewards, the start and the time-out), the money text and the reward list's tab.
            GameObject machine = Root("UI_SlotMachine");
            UI_SlotMachine sm = Place<UI_SlotMachine>(machine);
            sm.m_SlotArray = new UI_Slot[3];
            for (int i = 0; i < 3; i++) sm.m_SlotArray[i] = Child(machine, "Slot" + (i + 1)).AddComponent<UI_Slot>();
            sm.m_SlotArray[2].m_bNotifyEnd = true;
            sm.m_ResultWord = new GameObject[8];
            for (int i = 0; i < 8; i++) (sm.m_ResultWord[i] = Child(machine, "Word" + i)).AddComponent<MeshRenderer>();
            GameObject money = Child(machine, "MoneyReward");
            money.AddComponent<MeshRenderer>();
            sm.m_MoneyReward = money.AddComponent<SpriteText>();
            sm.m_RewardTipOpen = Child(machine, "RewardTipOpen");
            sm.m_RewardTipOpen.AddComponent<MeshRenderer>();
            sm.m_RewardTipOpen.AddComponent<BoxCollider>();

            // The quiz: rules, answering (question and four options) and the result.
            QuestionPanelLogic q = Place<QuestionPanelLogic>(Panel("QuestionPanel"));
            GameObject rules = Child(q.gameObject, "Regulation"), answer = Child(q.gameObject, "Answer"), finish = Child(q.gameObject, "Finish");
            q.QuestionThreeState = new[] { rules, answer, finish };
            q.AnswerTwoState = new GameObject[2];
            // The array has two slots, so START and BEFORE must be 1 and 2 in AnswerState.
            GameObject asking = q.AnswerTwoState[(int)AnswerState.START - 1] = Child(answer, "Asking");
            GameObject before = q.AnswerTwoState[(int)AnswerState.BEFORE - 1] = Child(answer, "Before");
            q.RemainChance = Child(rules, "RemainChance").AddComponent<UILabel>();
            q.QuestionNumber = Child(before, "QuestionNumber").AddComponent<UILabel>();
            q.QuestionLabel = Child(asking, "Question").AddComponent<UILabel>();
            q.OptionsObj = new GameObject[4];
            q.QuestionOption = new QuesOptionsLogic[4];
            q.FourRight = new GameObject[4];
            q.FourWrong = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                GameObject o = q.OptionsObj[i] = Child(asking, "Option" + (i + 1));
                o.AddComponent<UISprite>();
                o.AddComponent<NGUIButton>();
                q.QuestionOption[i] = o.AddComponent<QuesOptionsLogic>();
                // FourOptions counts from 1: slot i holds option i + 1.
                q.QuestionOption[i].ThisOption = (FourOptions)(i + 1);
                q.QuestionOption[i].OptionTxt = Child(o, "Text").AddComponent<UILabel>();
                q.FourRight[i] = Child(o, "Right");
                q.FourWrong[i] = Child(o, "Wrong");
            }
            q.RightNumberObj = new GameObject[5];
            // Right1..Right5 sit at indices 0..4.
            for (int i = 0; i < 5; i++) q.RightNumberObj[i] = Child(finish, "Right" + (i + 1));
            // A one-element array holds the single award text.
            q.GetAwardTxt = new[] { Child(finish, "Candy").AddComponent<UILabel>() };
            q.FinishIntroduce = Child(finish, "Introduce").AddComponent<UILabel>();
            q.TotalCoinTxt = Child(finish, "TotalCoin").AddComponent<UILabel>();
            // Its popups: no chance left, more chances for a gem, leave the round, the box opened for five right answers.
            q.HaveNoChanceObj = Hidden(q.gameObject, "HaveNoChance", "今日答题次数已用完");
            q.MoreAnswerChanceObj = Hidden(q.gameObject, "MoreAnswerChance", "花费棒棒糖再答一次？");
            q.ExitObj = Hidden(q.gameObject, "Exit", "确定要退出答题吗？");
            q.ItemBoxAnim = Hidden(q.gameObject, "ItemBoxAnim", null);
            // RandomItem is hidden under the hidden ItemBoxAnim, so it appears only when both are
            // active.
            q.RandomItemObj = Hidden(q.ItemBoxAnim, "RandomItem", null);

            // The magic box on the pre-run panel: its price in gold and gems, and the active box's effect.
            GameObject box = Child(Panel("ItemBeginPanel"), "MagicBox");
            Place<MagicBoxManager>(box);
            MagicBoxView mv = Place<MagicBoxView>(box);
            // The description sits under Active, so hiding Active hides it but not the prices.
            mv.Root = Child(box, "Active");
            mv.MagicBoxDesc = Child(mv.Root, "Desc").AddComponent<UILabel>();
            // Index 0 is gold and 1 is gems, in both lists.
            mv.CurrencyIconLst = new List<UISprite> { Child(box, "GoldIcon").AddComponent<UISprite>(), Child(box, "GemIcon").AddComponent<UISprite>() };
            mv.CurrencyValueLst = new List<UILabel> { Child(box, "Gold").AddComponent<UILabel>(), Child(box, "Gem").AddComponent<UILabel>() };
        }
    }
}
