/*
 * Rune stage upgrade popup: shows the hero's current and next stage, up to two attribute bonuses,
 * the gold cost and a hint about the first unmet requirement. OpenShowInfoWnd stores the stage row
 * and a hero record fetched by id, then shows the window; the show hook renders through
 * OnShowInfoWnd and subscribes to both gold-update messages, which re-render, and the hide hook
 * unsubscribes them. Upgrade calls BizHero.OnActorUpgradeStage only after rune count, gold and
 * level checks pass, then closes.
 */
using System;
using Entitas;
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndRuneStage : SLGBasicUIWnd<GUIWndRuneStage, GUIMonoRuneStage>
    {
        /// <summary>
        /// Upgrade needs the hero's RuneInfoList to hold exactly this many entries.
        /// </summary>
        const int MAX_RUNE_COUNT = 5;
        private GUIWndBackpackItem runeActiveItem;
        private GUIWndBackpackItem costGold;
        private HeroRuneStage item;
        private HeroModule.DataHero hero;
        /// <summary>
        /// Cached by OnShowInfoWnd from the gold check; drives the upgrade button tint.
        /// </summary>
        bool isEnoughGold;

        public GUIWndRuneStage() : base(EALUIWndLayer.ADDITION)
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoRuneStage.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoRuneStage.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.runeActiveItemMono)
            {
                runeActiveItem = new GUIWndBackpackItem(wnd.runeActiveItemMono);
            }
            if (null != wnd.condGold)
            {
                costGold = new GUIWndBackpackItem(wnd.condGold);
                // Clicking the gold cost item opens its tooltip.
                costGold._m_dClickItemDelegate += OnClickItem;
            }
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, this._onClickUpgrade);
            ALUGUICommon.combineBtnClick(wnd.btnClose, this._onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnGold, this._onClickGold);
        }

        protected override void _onShowWnd()
        {
            OnShowInfoWnd(item, hero);
            // Registered on every show and removed on every hide, so gold changes redraw the
            // window only while it is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, UpdateGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, UpdateGold);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, UpdateGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, UpdateGold);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Sub-windows exist only when their prefab references do, so the same checks guard
            // their release.
            if (null != wnd.runeActiveItemMono)
            {
                runeActiveItem.discard();
            }
            if (null != wnd.condGold)
            {
                costGold.discard();
            }
            runeActiveItem = null;
            costGold = null;
        }

        void _onClickUpgrade(UnityEngine.GameObject _go)
        {
            // Checks run rune count, then gold, then level, and the first failure shows its tip
            // and stops.
            if (hero.RuneInfoList.Count != MAX_RUNE_COUNT)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("RuneNeedAllActived"));
                return;
            }
            if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, item.CostGold))
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GoldNotEnough"));
                return;
            }
            if (hero.Level < item.HeroLevelLimit)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("InsufficientLevel"));
                return;
            }
            // The window closes right after the upgrade is requested, without waiting for a
            // result.
            BizHero.OnActorUpgradeStage(hero.hero_id);
            hideWnd();
        }

        void _onClickClose(UnityEngine.GameObject _go)
        {
            hideWnd();
        }

        void _onClickGold(UnityEngine.GameObject _go)
        {
            // Closes this popup and opens the gold resource window for the stage's cost.
            hideWnd();
            GUIWndResBundleUse.instance.OpenWindow(EnumItemType.Gold, item.CostGold);
        }

        public void OpenShowInfoWnd(HeroRuneStage _runeStageObj, HeroModule.DataHero _hero)
        {
            item = _runeStageObj;
            // The hero record is looked up again by id instead of keeping the object passed in.
            hero = BizHero.GetDataHero(_hero.hero_id);
            showWnd();
        }

        public void OnShowInfoWnd(HeroRuneStage _runeStageObj, HeroModule.DataHero _hero)
        {
            // The name labels read the parameters while the rest reads the fields item and hero;
            // every call here passes those fields, so they agree. Stage 0 shows just the name,
            // stage 2 shows the name followed by +2.
            string starLevel = _hero.RundStage == 0 ? string.Empty : "+" + _hero.RundStage;
            ALUGUICommon.setLabelTxt(wnd.txtCurStage, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_hero.name), starLevel));
            // The next stage number is the stage id modulo 100, e.g. id 305 gives +5.
            ALUGUICommon.setLabelTxt(wnd.txtNextStage, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_hero.name), "+",  _runeStageObj.Id % 100));
            if (runeActiveItem != null)
            {
                runeActiveItem.SetItemData(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId, item.Name);
            }
            // Only the first two attribute entries are shown; a row with no entry is hidden
            // instead of keeping old text.
            if (item.AttributeTypeLength > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtAttrNameOne, SLGLanguageSqlite.instance.GetLanguage(item.AttributeType(0).Value.Type.ToString()));
                ALUGUICommon.setLabelTxt(wnd.txtAttrValueOne, StringUtil.StringBuild("+", BizHero.GetStringAttrValue(item.AttributeType(0).Value.Type, item.AttributeType(0).Value.Value)));
            }
            ALUGUICommon.setGameObjEnable(wnd.txtAttrNameOne.gameObject, item.AttributeTypeLength > 0);
            ALUGUICommon.setGameObjEnable(wnd.txtAttrValueOne.gameObject, item.AttributeTypeLength > 0);

            if (item.AttributeTypeLength > 1)
            {
                ALUGUICommon.setLabelTxt(wnd.txtAttrNameTwo, SLGLanguageSqlite.instance.GetLanguage(item.AttributeType(1).Value.Type.ToString()));
                ALUGUICommon.setLabelTxt(wnd.txtAttrValueTwo, StringUtil.StringBuild("+", BizHero.GetStringAttrValue(item.AttributeType(1).Value.Type, item.AttributeType(1).Value.Value)));
            }
            ALUGUICommon.setGameObjEnable(wnd.txtAttrNameTwo.gameObject, item.AttributeTypeLength > 1);
            ALUGUICommon.setGameObjEnable(wnd.txtAttrValueTwo.gameObject, item.AttributeTypeLength > 1);

            // The item config under key 2 supplies the cost icon and the currency type for the
            // affordability check.
            var itemConf = ItemTable.ItemsByKey(2);
            ItemInfo costGoldInfo = new ItemInfo();
            costGoldInfo.SetData(itemConf.Id);
            if (costGold != null)
            {
                costGold.SetResItemData(costGoldInfo);
            }

            isEnoughGold = Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(itemConf.ItemType, item.CostGold);
            ALUGUICommon.setLabelTxt(wnd.txtGoldCount, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(itemConf.ItemType, item.CostGold));

            // The tip shows the first unmet requirement in the order rune count, level, gold, and
            // is hidden once all are met.
            ALUGUICommon.setGameObjEnable(wnd.txtTips);
            if (hero.RuneInfoList.Count != MAX_RUNE_COUNT)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage("RuneNeedAllActived"));
            }
            else if (hero.Level < item.HeroLevelLimit)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTips, string.Format(
                    SLGLanguageSqlite.instance.GetLanguage("RuneNeedHeroLevel"), item.HeroLevelLimit));
            }
            else if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, item.CostGold))
            {
                ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage("GoldNotEnough"));
            }
            else
            {
                ALUGUICommon.setGameObjDisable(wnd.txtTips);
            }

            // The button tint considers gold and level only; the rune-count requirement is
            // enforced at click time. E.g. enough gold but level 30 against a limit of 40 stays
            // gray.
            bool isEnableLevelUp = isEnoughGold && hero.Level >= item.HeroLevelLimit;
            if (isEnableLevelUp)
            {
                SLGGameCommonInfo.disgrayImage(wnd.btnUpgrade.GetComponent<UnityEngine.UI.Image>());
            }
            else
            {
                SLGGameCommonInfo.grayImage(wnd.btnUpgrade.GetComponent<UnityEngine.UI.Image>());
            }
        }


        void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemTips(_item.getGameObj(), UGUISide.Top, _item.ItemData);
        }

        void UpdateGold(object _objs)
        {
            // Re-renders with the stored stage and hero so cost text, tip and button tint follow
            // the new gold balance.
            OnShowInfoWnd(item, hero);
        }
    }
}
