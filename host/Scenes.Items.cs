// The items' objects: the shop rows on their panels (the power-ups panel's four tabs with its ten upgrade
// rows, the pre-run panel's three start items, the HUD's three in-run items with their buttons and buy
// dialogs), the HUD's coin jar reward tip and the roots of its "+N" tips, and the HUD's timer bars
// (ProgressManager, the grid, one bar per ProgressType). ItemClassManager, SkillManager and
// SkillLogicManager are singletons the scene places on their own objects.
using GameLogicNew.ItemLogic;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void BuildItems()
        {
            GameObject panel = Panel("PowerupsPanel");
            PowerupsPanelLogic powerups = Place<PowerupsPanelLogic>(panel);
            powerups.OptionItems = new GameObject[4];
            powerups.OptionCards = new UISprite[4];
            powerups.OptionNamesLabel = new GameObject[4];
            powerups.OptionNamesPic = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                string name = ((OptionItem)i).ToString();
                GameObject card = Child(panel, name + "Card");
                card.AddComponent<NGUIButton>();
                powerups.OptionCards[i] = card.AddComponent<UISprite>();
                powerups.OptionNamesPic[i] = Child(card, "NamePic");
                powerups.OptionNamesLabel[i] = ShopLabel(card, "NameLabel", name).gameObject;
                powerups.OptionItems[i] = Child(panel, name);
                powerups.OptionItems[i].AddComponent<UIScrollView>().verticalScrollBar = Child(powerups.OptionItems[i], "ScrollBar").AddComponent<NGUIProgressBar>();
            }
            GameObject props = powerups.OptionItems[(int)OptionItem.Prop];
            powerups.IBPlaneInShop = ShopRow<UpgradeItemInShop>(props, ItemType.IBPlane);
            powerups.IBMoreHPInShop = ShopRow<UpgradeItemInShop>(props, ItemType.IBMoreHP);
            powerups.IBDashInShop = ShopRow<UpgradeItemInShop>(props, ItemType.IBDash);
            powerups.ICPBoxFeverInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPBoxFever);
            powerups.ICPMagnetInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPMagnet);
            powerups.ICPDashInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPDash);
            powerups.ICPJumpInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPJump);
            powerups.ICPPlaneInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPPlane);
            powerups.ICPHealHPInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPHealHP);
            powerups.ICPLotteryInShop = ShopRow<UpgradeItemInShop>(props, ItemType.ICPLottery);

            // The pre-run panel's start items; the panel's counts are the rows' own count labels.
            ItemBeginPanelLogic begin = Place<ItemBeginPanelLogic>(Panel("ItemBeginPanel"));
            begin.IBPlaneInShop = ShopRow<BeginItemInShop>(begin.gameObject, ItemType.IBPlane);
            begin.IBMoreHPInShop = ShopRow<BeginItemInShop>(begin.gameObject, ItemType.IBMoreHP);
            begin.IBDashInShop = ShopRow<BeginItemInShop>(begin.gameObject, ItemType.IBDash);
            begin.SurplusNumber = new[] { begin.IBPlaneInShop.SurplusNumber, begin.IBMoreHPInShop.SurplusNumber, begin.IBDashInShop.SurplusNumber };

            // The HUD: a button with its count per in-run item, and a buy dialog holding the item's shop row.
            MainPanelLogic main = Place<MainPanelLogic>(Panel("MainPanel"));
            int[] hudItems = { ItemType.IPDash, ItemType.IPShield, ItemType.IPHealHP };
            main.IPItemBtnObj = new GameObject[3];
            main.MainSurplusNumber = new UILabel[3];
            ItemInMainPanelShop[] rows = new ItemInMainPanelShop[3];
            for (int i = 0; i < 3; i++)
            {
                string name = ItemType.GetNameByType(hudItems[i]);
                main.IPItemBtnObj[i] = Child(main.gameObject, name + "Btn");
                main.MainSurplusNumber[i] = ShopLabel(main.IPItemBtnObj[i], "Count", null);
                rows[i] = ShopRow<ItemInMainPanelShop>(Child(main.gameObject, name + "BuyDialog"), hudItems[i]);
            }
            main.IPDashInShop = rows[0];
            main.IPShieldInShop = rows[1];
            main.IPHealHPInShop = rows[2];
            main.IPDashBuyDialog = rows[0].transform.parent.gameObject;
            main.IPShieldBuyDialog = rows[1].transform.parent.gameObject;
            main.IPHealHPBuyDialog = rows[2].transform.parent.gameObject;
            main.RewardCoinTipObj = ShopLabel(main.gameObject, "RewardCoinTip", null).gameObject;
            main.RewardCoinTipObj.AddComponent<Animation>().clip = AnimationClip.Named("RewardCoinTipAnim");
            main.RewardCoinTipObj.SetActive(false);
            main.CoinBuffAnimPrefab = HostAssets.BuffTipPrefab;
            main.ScoreBuffAnimPrefab = HostAssets.BuffTipPrefab;
            main.CoinBuffAnimRoot = Child(main.gameObject, "CoinBuffAnimRoot").transform;
            main.ScoreBuffAnimRoot = Child(main.gameObject, "ScoreBuffAnimRoot").transform;

            // The timer bars wait, hidden, on the manager's object and move into the HUD's grid while their item lasts.
            ProgressManager progress = Place<ProgressManager>(Root("ProgressManager"));
            progress.UIGridObj = Child(main.gameObject, "Progress").AddComponent<UIGrid>();
            for (int i = 1; i <= 7; i++)
            {
                GameObject bar = Child(progress.gameObject, ((ProgressType)i).ToString());
                ProgressItem item = bar.AddComponent<ProgressItem>();
                item.PT = (ProgressType)i;
                item.ItemRoot = bar;
                item.Icon = bar.AddComponent<UISprite>();
                item.SliderObj = Child(bar, "Slider").AddComponent<NGUISlider>();
                ShopLabel(bar, "Name", item.PT.ToString());
                bar.SetActive(false);
                progress.UntachedItemLst.Add(item);
            }
        }

        static UILabel ShopLabel(GameObject parent, string name, string text)
        {
            UILabel l = Child(parent, name).AddComponent<UILabel>();
            l.text = text;
            return l;
        }

        // A shop row: name, description, the price or upgrade cost per CURRENCY_TYPE (icon and value), the
        // button, and the full-level mark; an upgrade row shows its level, a start-item row its count.
        static T ShopRow<T>(GameObject parent, int itemType) where T : ItemInShopBase
        {
            GameObject row = Child(parent, ItemType.GetNameByType(itemType));
            T shop = row.AddComponent<T>();
            shop.CurItemType = itemType;
            shop.ItemName = ShopLabel(row, "Name", null);
            shop.ItemDesc = ShopLabel(row, "Desc", null);
            shop.ButtonObj = Child(row, "Button");
            shop.CurrencyObj = Child(row, "Currency");
            shop.CurrencyIconLst = new System.Collections.Generic.List<UISprite>();
            shop.CurrencyValueLst = new System.Collections.Generic.List<UILabel>();
            foreach (string currency in System.Enum.GetNames(typeof(CURRENCY_TYPE)))
            {
                GameObject icon = Child(shop.CurrencyObj, currency);
                shop.CurrencyIconLst.Add(icon.AddComponent<UISprite>());
                shop.CurrencyValueLst.Add(ShopLabel(icon, "Value", null));
            }
            shop.FullLevelObj = ShopLabel(row, "FullLevel", "MAX").gameObject;
            shop.FullLevelObj.SetActive(false);
            UpgradeItemInShop upgrade = shop as UpgradeItemInShop;
            if (upgrade != null)
            {
                upgrade.CurLevel = ShopLabel(row, "Level", null);
                upgrade.MaxLevel = ShopLabel(row, "MaxLevel", null);
            }
            BeginItemInShop start = shop as BeginItemInShop;
            if (start != null) start.SurplusNumber = ShopLabel(row, "Count", null);
            return shop;
        }
    }
}
