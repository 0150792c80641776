// The panels' objects: the menu backdrop (with the saved coins and gems), the title's exit tip, the options'
// switches, the records, the daily login's seven days and its award popups, the character panel's unlock
// and chip details, the heroes on show (one CharacterBase each, in HeroType order), the unlock-hero window,
// the upgrade panel's view, and the results' popups. Popups are hidden until the game shows them.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the menu panels after BuildItems, because the MainPanelLogic read below is the
        /// one BuildItems places on MainPanel. Every label given null text here is an empty slot
        /// the game fills at run time. Every object made through Hidden or Row starts inactive.
        /// </summary>
        static partial void BuildPanels()
        {
            GameObject backGround = Panel("BackGround");
            // UILogic gets its own root object and holds the backdrop panel directly, so the
            // backdrop is a Panel and not a child of UILogic.
            Place<UILogic>(Root("UILogic")).BackGround = backGround;
            MainPanelLogic main = Get<MainPanelLogic>();
            // The saved coin and gem totals sit on the backdrop, not on MainPanel, yet
            // MainPanelLogic owns both labels and writes them.
            main.TotalCoinsTxt = Text(backGround, "Coins", null);
            main.TotalGemsTxt = Text(backGround, "Gems", null);

            InitPanelLogic init = Get<InitPanelLogic>();
            Text(init.gameObject, "Title", "大头儿子快跑");
            // The exit tip carries its fixed question as its own label and starts inactive, so the
            // title shows nothing until the game activates it.
            init.ExitTip = Hidden(init.gameObject, "ExitTip", "确定要退出游戏吗？");

            OptionPanelLogic option = Get<OptionPanelLogic>();
            option.SystemSettings_Obj = Child(option.gameObject, "SystemSettings");
            option.text_Music = Text(option.SystemSettings_Obj, "Music", "音乐");
            // Each switch's On mark hangs under its setting's label, and only its GameObject is
            // kept. Toggling it therefore hides or shows the mark alone while the setting's name
            // stays visible.
            option.MusicOn = Text(option.text_Music.gameObject, "On", "开").gameObject;
            option.text_Sound = Text(option.SystemSettings_Obj, "Sound", "音效");
            option.SoundOn = Text(option.text_Sound.gameObject, "On", "开").gameObject;
            option.text_Tutorial = Text(option.SystemSettings_Obj, "Tutorial", "教程");
            option.TutorialOn = Text(option.text_Tutorial.gameObject, "On", "开").gameObject;
            // Two separate About panels each get their own Version label. Both start hidden, so
            // which one appears depends on the game alone.
            option.About_Obj = Hidden(option.gameObject, "About", "关于");
            option.nomalAboutVer_Lal = Text(option.About_Obj, "Version", null);
            option.AboutEgame_Obj = Hidden(option.gameObject, "AboutEgame", "关于");
            option.EGameAboutVer_Lal = Text(option.AboutEgame_Obj, "Version", null);

            BuildDailyLog(Get<DailyLogPanel>());
            BuildCharacters(Get<CharacterPanelLogic>());

            GameObject upgradePanel = Panel("UpgradePanel");
            UpgradeView view = Place<UpgradeView>(upgradePanel);
            // CurrencyRoot and CurrencyTxt are parallel by index: [0] is the gold cost and [1] the
            // gem cost, and each Value label lives under the root with the same index.
            view.CurrencyRoot = new[] { Child(upgradePanel, "GoldCost"), Child(upgradePanel, "GemCost") };
            view.CurrencyTxt = new[] { Text(view.CurrencyRoot[0], "Value", null), Text(view.CurrencyRoot[1], "Value", null) };
            // UpLevelBtn[0] is a labelled Upgrade button and UpLevelBtn[1] is a bare UpgradeAll
            // object with no label.
            view.UpLevelBtn = new[] { Text(upgradePanel, "Upgrade", "升级").gameObject, Child(upgradePanel, "UpgradeAll") };
            view.IsMaxLevel = Hidden(upgradePanel, "IsMaxLevel", "已满级");
            view.GetMaxLevelAward = Hidden(upgradePanel, "GetMaxLevelAward", "满级奖励：金币和棒棒糖翻倍");
            // PropertyViewManager lives on its own root, but the grid it fills is a Properties
            // child of the upgrade panel.
            Place<PropertyViewManager>(Root("PropertyViewManager")).UIGridObj = Child(upgradePanel, "Properties").AddComponent<UIGrid>();

            // The window's root hangs straight off UIRoot and stays active; only its inner Win
            // object is hidden, and the name and cost labels become visible with it.
            GameObject winRoot = Child(UIRoot, "UnLockCharacterWin");
            UnLockCharacterWin win = Place<UnLockCharacterWin>(winRoot);
            win.WinObj = Hidden(winRoot, "Win", "解锁角色");
            win.text_RoleName = Text(win.WinObj, "RoleName", null);
            win.text_UnlockCost = Text(win.WinObj, "UnlockCost", null);

            FinishPanelLogic finish = Get<FinishPanelLogic>();
            GameObject fp = finish.gameObject;
            finish.NewRecord = Hidden(fp, "NewRecord", "新纪录");
            finish.ScoreBuffObj = Hidden(fp, "ScoreBuff", "分数加成");
            finish.ScoreBuffNumber = Text(finish.ScoreBuffObj, "Number", null);
            finish.CoinBuffObj = Hidden(fp, "CoinBuff", "金币加成");
            finish.CoinBuffNumber = Text(finish.CoinBuffObj, "Number", null);
            finish.RoleMaxBuffObj = Hidden(fp, "RoleMaxBuff", "满级奖励翻倍");
            // BuffAnim0 to BuffAnim3 get Animation components with no clip, while anim_2 and
            // CandyEffectAnim below are given named clips.
            finish.BuffAnim = new Animation[4];
            for (int i = 0; i < 4; i++) finish.BuffAnim[i] = Child(fp, "BuffAnim" + i).AddComponent<Animation>();
            finish.anim_2 = Child(fp, "anim_2").AddComponent<Animation>();
            finish.anim_2.clip = AnimationClip.Named("RoleMaxAnim");
            finish.CandyEffectAnim = Child(fp, "CandyEffectAnim").AddComponent<Animation>();
            finish.CandyEffectAnim.clip = AnimationClip.Named("CandyEffectAnim");
            finish.HighScoreSharePanel = Hidden(fp, "HighScoreSharePanel", "分享战绩");
            finish.HighScore_Lel = Text(finish.HighScoreSharePanel, "HighScore", null);
            // Seven role icons, one per hero type listed in BuildCharacters, all hidden, so the
            // share panel can show the icon of the hero that played.
            finish.SharePanelRoleIcon = Row(finish.HighScoreSharePanel, "RoleIcon", 7);
            // The three titles are indexed 0 to 2 in the order this round, today's best, all-time
            // best.
            finish.TitleShareParObj = new[] { Text(finish.HighScoreSharePanel, "Title0", "本局得分").gameObject,
                Text(finish.HighScoreSharePanel, "Title1", "今日最高").gameObject, Text(finish.HighScoreSharePanel, "Title2", "历史最高").gameObject };
            finish.ShareSuccessAwardPop = Hidden(fp, "ShareSuccessAwardPop", "分享成功，获得棒棒糖X2");
        }

        /// <summary>
        /// Fills the daily login panel: the five arrays are parallel, with index i always meaning
        /// Day i.
        /// </summary>
        static void BuildDailyLog(DailyLogPanel daily)
        {
            GameObject dp = daily.gameObject;
            daily.HaveGetThisMask = new GameObject[7];
            daily.NotGetThisMask = new GameObject[7];
            daily.EffectRoot = new GameObject[7];
            daily.pic_DailyIcon = new UISprite[7];
            daily.text_DailyNumber = new UILabel[7];
            for (int i = 0; i < 7; i++)
            {
                // Each day object carries its icon sprite itself, while its got and missed masks,
                // effect root and number label are its children. Both masks start hidden, so a
                // fresh day shows neither mark.
                GameObject day = Child(dp, "Day" + i);
                daily.HaveGetThisMask[i] = Hidden(day, "Got", "已签到");
                daily.NotGetThisMask[i] = Hidden(day, "Missed", "未签到");
                daily.EffectRoot[i] = Child(day, "Effect");
                daily.pic_DailyIcon[i] = day.AddComponent<UISprite>();
                daily.text_DailyNumber[i] = Text(day, "Number", null);
            }
            // Row makes AddupHint0 to AddupHint5, six hidden bare objects.
            daily.AwardToDay = Row(dp, "AddupHint", 6);
            daily.LogAward = Hidden(dp, "LogAward", "今日奖励");
            daily.AwardNumber = Text(daily.LogAward, "AwardNumber", null);
            daily.AwardIcon = Row(daily.LogAward, "AwardIcon", 4);
            daily.BoxAnimation = Hidden(dp, "BoxAnimation", "打开宝箱");
            // GetItemAnim is hidden inside the already hidden BoxAnimation, so showing the won
            // item needs both objects active. The random item's sprite sits on GetItemAnim itself.
            daily.GetItemAnim = Hidden(daily.BoxAnimation, "GetItemAnim", null);
            daily.RandomItem = daily.GetItemAnim.AddComponent<UISprite>();
            daily.text_RandItemName = Text(daily.GetItemAnim, "RandItemName", null);
            daily.text_RandtemNumber = Text(daily.GetItemAnim, "RandItemNumber", null);
            daily.AddUpLogAward = Hidden(dp, "AddUpLogAward", "累计签到奖励");
            // The three total-reward counts map in order: text_addItemNum1 to Gem, 2 to
            // RandomItem, 3 to Chip.
            daily.text_addItemNum1 = Text(daily.AddUpLogAward, "Gem", null);
            daily.text_addItemNum2 = Text(daily.AddUpLogAward, "RandomItem", null);
            daily.text_addItemNum3 = Text(daily.AddUpLogAward, "Chip", null);
        }

        /// <summary>
        /// Fills the character panel's unlock details and popups, then builds one hero object per
        /// character type and hands the list to CharacterManager.
        /// </summary>
        static void BuildCharacters(CharacterPanelLogic character)
        {
            GameObject cp = character.gameObject;
            character.button_Upgrade = Text(cp, "Upgrade", "升级").gameObject;
            character.button_Unlock = Text(cp, "Unlock", "解锁").gameObject;
            character.unlockPanel = Child(cp, "UnlockPanel");
            character.text_CurRoleChipNum = Text(character.unlockPanel, "ChipNum", null);
            character.text_CurRoleNeedChipNum = Text(character.unlockPanel, "NeedChipNum", null);
            character.text_PanelNeedRoleNum = Text(character.unlockPanel, "WhereToGet", null);
            character.text_PanelUnlockCost = Text(character.unlockPanel, "UnlockCost", null);
            character.unlock_IconFace = Hidden(cp, "UnlockIconFace", "铁面侠礼包");
            character.pop_HandUnlockRoleTip = Hidden(cp, "HandUnlockRoleTip", null);
            character.pop_UnlockSuccess = Hidden(cp, "UnlockSuccess", "解锁成功");
            character.text_UnlockSucRoleName = Text(character.pop_UnlockSuccess, "RoleName", null);
            // Seven unlock-success icons, matching the seven hero types below.
            character.UnlockSucRoleIcon = Row(character.pop_UnlockSuccess, "RoleIcon", 7);
            character.ComingSoon = Hidden(cp, "ComingSoon", "敬请期待");

            // The heroes on show, in HeroType order; a hero's model, name and talk show only while it is chosen.
            GameObject heroes = Root("Characters");
            // The position of a type in this array becomes its index in CharacterInfoLst, so
            // reordering this array reorders the heroes.
            System.Type[] types = { typeof(CharacterBigHead), typeof(CharacterDad), typeof(CharacterMum), typeof(CharacterCottonCandy),
                typeof(CharacterXiaoMing), typeof(CharacterMeiXian), typeof(CharacterIronFaceMan) };
            List<CharacterBase> lst = new List<CharacterBase>();
            foreach (System.Type t in types)
            {
                GameObject h = Child(heroes, t.Name);
                // AddComponent(Type) returns a Component; the cast throws InvalidCastException if
                // a listed type is not a CharacterBase.
                CharacterBase c = (CharacterBase)h.AddComponent(t);
                // RoleModel is hidden, so its Active, Equip and Locked labels, though active
                // themselves, show only once RoleModel is shown.
                c.RoleModel = Hidden(h, "RoleModel", null);
                CharacterPanelRolePossAnim poss = c.RoleModel.AddComponent<CharacterPanelRolePossAnim>();
                poss.m_Animation = c.RoleModel.AddComponent<Animation>();
                c.ActiveCharacter = Text(c.RoleModel, "Active", "已拥有").gameObject;
                c.EquipCharacter = Text(c.RoleModel, "Equip", "已装备").gameObject;
                c.UnlockCharacter = Text(c.RoleModel, "Locked", "未解锁").gameObject;
                // The hero's gold and gem unlock prices sit under the Locked mark, so they appear
                // only with it.
                c.HeroUnlockGoldText = Text(c.UnlockCharacter, "Gold", null);
                c.HeroUnlockGemText = Text(c.UnlockCharacter, "Gem", null);
                c.HeroNameObj = Hidden(h, "HeroName", null);
                c.HeroCurLevel = Text(c.HeroNameObj, "Level", null);
                c.RoleTalk = Hidden(h, "RoleTalk", null);
                c.HeroSkillDes = Text(c.RoleTalk, "Skill", null);
                c.HeroCircle = Hidden(h, "HeroCircle", null);
                lst.Add(c);
            }
            // The list is assigned once, after every hero exists, in the same order as the types
            // array.
            Place<CharacterManager>(Root("CharacterManager")).CharacterInfoLst = lst;
        }

        /// <summary>
        /// Creates a named child carrying a UILabel; a null text leaves the label empty for the
        /// game to fill.
        /// </summary>
        static UILabel Text(GameObject parent, string name, string text)
        {
            UILabel l = Child(parent, name).AddComponent<UILabel>();
            l.text = text;
            return l;
        }

        /// <summary>
        /// With text, the hidden object is a label; with null, it is a bare child. For example,
        /// Hidden(day, "Got", ...) gives a label and Hidden(h, "RoleModel", null) a plain object,
        /// and both start inactive.
        /// </summary>
        static GameObject Hidden(GameObject parent, string name, string text)
        {
            GameObject g = text != null ? Text(parent, name, text).gameObject : Child(parent, name);
            g.SetActive(false);
            return g;
        }

        /// <summary>
        /// Names the objects by appending the index, so Row(dp, "AddupHint", 6) makes AddupHint0 to
        /// AddupHint5, all hidden and bare.
        /// </summary>
        static GameObject[] Row(GameObject parent, string name, int count)
        {
            GameObject[] r = new GameObject[count];
            for (int i = 0; i < count; i++) r[i] = Hidden(parent, name + i, null);
            return r;
        }
    }
}
