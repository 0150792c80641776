/*
 * Tests shared services: currency prices and the wallet, item numbering and counts, saved key
 * values, the encrypted Int and string helpers, and the panel history. Tests of saving change
 * state, call StartGame again and read it back, so only what outlived the restart passes.
 */
using System;
using GameLogicNew.ItemLogic;
using Xunit;

namespace Game.Tests
{
    public class SharedTests : GameTest
    {
        static int Wallet(CURRENCY_TYPE t) { return GameRunningData.m_pIns.CurrencyInfoMap[t].CurrencyValue; }

        // A price written "TYPE:value;..." is checked against the wallet, spent from it, and the wallet is saved.
        [Fact]
        public void PriceTextIsCheckedAndSpentFromTheSavedWallet()
        {
            StartGame();
            // The trailing semicolon adds no empty pair: two pairs come back, in the order they
            // are written.
            CurrencyTypeValuePair[] price = "GOLD:1000;GEM:2;".Conver2CurrencyTypeValuePairArr();
            Assert.Equal(new[] { CURRENCY_TYPE.GOLD, CURRENCY_TYPE.GEM }, Array.ConvertAll(price, p => p.CurrencyType));
            GameRunningData.m_pIns.UpdateGold(1500);
            // With the gold only, the price is not met because the 2 gems are still missing.
            Assert.False(GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(price));
            GameRunningData.m_pIns.UpdateGem(2);
            Assert.True(GameRunningData.m_pIns.CurrencyInfoMap.IsCurrencyEnough(price));
            GameRunningData.m_pIns.CurrencyInfoMap.UseCurrency(price);

            StartGame();
            // After paying 1000 gold and 2 gems, 500 gold and 0 gems remain once the game is
            // restarted.
            Assert.Equal(500, Wallet(CURRENCY_TYPE.GOLD));
            Assert.Equal(0, Wallet(CURRENCY_TYPE.GEM));
        }

        // Item numbers and names go both ways, share ChipType's item names, and key the saved item counts.
        [Fact]
        public void ItemNamesAndNumbersMatchChipNamesAndSavedCounts()
        {
            StartGame();
            foreach (ChipType chip in new[] { ChipType.IBDash, ChipType.IBMoreHP, ChipType.IBPlane, ChipType.IPDash, ChipType.IPHealHP, ChipType.IPShield })
                Assert.Equal(chip.ToString(), ItemType.GetNameByType(ItemType.GetTypeByName(chip.ToString())));
            // An unknown number gives the empty string, not an exception.
            Assert.Equal(string.Empty, ItemType.GetNameByType(99999));
            // The numbers fall into blocks: lottery items below 100, IBPlane at 100 or more, and
            // IPShield at 1000 or more.
            Assert.True(ItemType.ICPLottery < 100 && ItemType.IBPlane >= 100 && ItemType.IPShield >= 1000);

            ItemClassManager.m_pIns.ItemRunningObj.GetItem(ChipType.IPShield.ToString(), 3, false);
            StartGame();
            Assert.Equal(3, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IPShield));
        }

        // What the game saves through LocalInfoLogic is there again after a restart.
        [Fact]
        public void SavedValuesSurviveARestart()
        {
            StartGame();
            LocalInfoLogic.m_pIns.SetInt("ReviveCount4Tutorial", 4);
            LocalInfoLogic.m_pIns.SetString("LanguageType", "ENGLISH");
            LocalInfoLogic.m_pIns.SetFloat("MusicVolume", 0.25f);
            // This key is set and then deleted, so the restart also checks that the deletion was
            // saved.
            LocalInfoLogic.m_pIns.SetInt("Gone", 1);
            LocalInfoLogic.m_pIns.DeleteKey("Gone");

            StartGame();
            // Each default differs from the saved value, so a lost value would show as the
            // default.
            Assert.Equal(4, LocalInfoLogic.m_pIns.GetInt("ReviveCount4Tutorial", 0));
            Assert.Equal("ENGLISH", LocalInfoLogic.m_pIns.GetString("LanguageType", ""));
            Assert.Equal(0.25f, LocalInfoLogic.m_pIns.GetFloat("MusicVolume", 1f));
            Assert.False(LocalInfoLogic.m_pIns.HasKey("Gone"));
        }

        // Int keeps its value only in encrypted form; the helpers' encryptions undo themselves.
        [Fact]
        public void IntAndEncryptionHelpersKeepValues()
        {
            Int a = 5;
            // Int converts from int and back and supports + and ++: 5 + 3 = 8, ++ gives 9, and 9 −
            // 3 = 6.
            a = a + 3;
            a++;
            Assert.Equal(9, (int)a);
            Assert.Equal(6, (int)(a - (Int)3));
            Assert.Equal("9", a.ToString());
            Assert.NotEqual(123, 123.Encrypt());
            Assert.Equal(123, 123.Encrypt().Decrypt());
            // The DES round trip is checked on non-ASCII text as well.
            Assert.Equal("金币:1000", "金币:1000".EncryptDES().DecryptDES());
            Assert.Equal("abc", "abc".Base64Encode().Base64Decode());
        }

        // The panel history returns to the last distinct panel, the title when empty, and leaves the lottery.
        [Fact]
        public void PanelHistoryGoesBackThroughDistinctPanels()
        {
            StartGame();
            PanelHistoryLst history = new PanelHistoryLst();
            // An empty history yields the title panel.
            Assert.Equal(PANEL_NAME.INIT_PANEL, history.ExQueue());
            history.EnQueue(PANEL_NAME.CHARACTER_PANEL);
            history.EnQueue(PANEL_NAME.LOTTERY_PANEL);
            history.EnQueue(PANEL_NAME.CHARACTER_PANEL);
            UILogic.m_pIns.inLottorPanel = true;
            Assert.Equal(PANEL_NAME.CHARACTER_PANEL, history.ExQueue());
            // The second step back returns the lottery panel and clears inLottorPanel. After that
            // the history reports the title, even though the character panel was queued first.
            Assert.Equal(PANEL_NAME.LOTTERY_PANEL, history.ExQueue());
            Assert.False(UILogic.m_pIns.inLottorPanel);
            Assert.Equal(PANEL_NAME.INIT_PANEL, history.GetLastPanel());
        }
    }
}
