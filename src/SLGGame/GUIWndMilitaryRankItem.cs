/*
 * Fills one rank card from a MilitaryRankDoc. It sets the title, the progress text for level,
 * feats and player count, the icons, the penalty, up to buffGoArray.Length buff rows, and the
 * daily and compass reward slots. It also toggles the current, next and compass markers depending
 * on whether the player meets the rank's level and feats. The reward slots and sprites are built
 * in _onWndInitDone and are used unguarded by InitWin, so initialisation must finish before
 * InitWin is called. _onDiscard detaches the click handlers and releases every slot and sprite.
 */
namespace SLGGame {
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIWndMilitaryRankItem : _ATALBasicUISubWnd<GUIMonoMilitaryRankItem> {
        private List<GUIWndBackpackItem> compassItems;
        private List<GUIWndBackpackItem> dayItems;
        private WCGGuiWndSprite icon;
        private WCGGuiWndSprite iconBg;
        public GUIWndMilitaryRankItem(GUIMonoMilitaryRankItem _wnd) : base(_wnd)
        {
            this.compassItems = new List<GUIWndBackpackItem>();
            this.dayItems = new List<GUIWndBackpackItem>();
        }

        protected override void _onWndInitDone()
        {
            if (null != base.wnd)
            {
                for (int i = 0; i < base.wnd.dayRewards.Count; i++)
                {
                    GUIWndBackpackItem dayItem = new GUIWndBackpackItem(base.wnd.dayRewards[i]);
                    // Both reward lists share one handler that opens the item tooltip for the
                    // clicked slot.
                    dayItem._m_dClickItemDelegate += new Action<GUIWndBackpackItem>(this._onClickRewardItem);
                    this.dayItems.Add(dayItem);
                }
                for (int i = 0; i < base.wnd.compassRewards.Count; i++)
                {
                    GUIWndBackpackItem compassItem = new GUIWndBackpackItem(base.wnd.compassRewards[i]);
                    compassItem._m_dClickItemDelegate += new Action<GUIWndBackpackItem>(this._onClickRewardItem);
                    this.compassItems.Add(compassItem);
                }
                ALUGUICommon.combineBtnClick(base.wnd.compassBtn, new Action<GameObject>(this._onClickCompassBtn));
                this.icon = new WCGGuiWndSprite(base.wnd.iconImg);
                this.iconBg = new WCGGuiWndSprite(base.wnd.iconBgImg);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < this.dayItems.Count; i++)
            {
                GUIWndBackpackItem dayItem = this.dayItems[i];
                // Removing a new delegate instance works because C# delegates compare equal by
                // target and method.
                dayItem._m_dClickItemDelegate -= new Action<GUIWndBackpackItem>(this._onClickRewardItem);
                dayItem.discard();
            }
            for (int i = 0; i < this.compassItems.Count; i++)
            {
                GUIWndBackpackItem compassItem = this.compassItems[i];
                compassItem._m_dClickItemDelegate -= new Action<GUIWndBackpackItem>(this._onClickRewardItem);
                compassItem.discard();
            }
            this.dayItems.Clear();
            this.compassItems.Clear();
            // The sprites are only created when wnd was non-null during init, so they may be null
            // here.
            if (this.iconBg != null)
            {
                this.iconBg.discard();
                this.iconBg = null;
            }
            if (this.icon != null)
            {
                this.icon.discard();
                this.icon = null;
            }
        }

        /// <summary>
        /// exploitId is a rank table key and need not be the player's own rank. The markers further
        /// down compare it with ExploitId to decide which ones to show.
        /// </summary>
        public void InitWin(int exploitId)
        {
            SLGGame.RefData.MilitaryRankDoc document = SLGGame.RefData.MilitaryRankDocTable.MilitaryRankDocsByKey(exploitId);
            GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.titleTxt, SLGLanguageSqlite.instance.GetLanguage(document.RankName));
            string requireText = this.GetCurrentValue(Singleton<CharacterMgr>.instance.PlayerLevel, document.PlayerLv);
            GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.levelRequireTxt, requireText);
            requireText = this.GetCurrentValue(Singleton<CharacterMgr>.instance.Perform, document.Feats);
            GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.exploitTxt, requireText);
            // An Amount of 0 shows a fixed text instead of a count, so there is no "x/0" ratio.
            if (document.Amount == 0)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.playerNumTxt, SLGLanguageSqlite.instance.getLanguage("MilitaryRankAmountNot"));
            }
            else
            {
                requireText = this.GetCurrentValue(Singleton<CharacterMgr>.instance.GetExploitRankCount(exploitId), document.Amount);
                GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.playerNumTxt, requireText);
            }
            this.icon.setTexture(document.MilitaryRankIconNumber(0).Value.MainId, document.MilitaryRankIconNumber(0).Value.SubId);
            this.iconBg.setTexture(document.MilitaryRankIcon(0).Value.MainId, document.MilitaryRankIcon(0).Value.SubId);
            // The penalty line is hidden when FeatsPunish is 0. Otherwise FeatsPunish divided by
            // 100 is passed to the localized text.
            if (document.FeatsPunish == 0)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.featsPunishTxt, false);
            }
            else
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.featsPunishTxt, true);
                GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.featsPunishTxt, SLGLanguageSqlite.instance.getLanguage("MilitaryRanPunishment", document.FeatsPunish / 100));
            }
            // The first BuffEffectLength rows get a name and value, and the remaining rows are
            // hidden. With 3 effects and 5 rows, rows 3 and 4 are hidden.
            for (int i = 0; i < base.wnd.buffGoArray.Length; i++)
            {
                if (i < document.BuffEffectLength)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.buffGoArray[i], true);
                    GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.buffNameArray[i], SLGLanguageSqlite.instance.GetLanguage(document.BuffEffect(i).Value.Type.ToString()));
                    GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.buffValueArray[i], this.GetStringAttrValue(document.BuffEffect(i).Value.ValueType, document.BuffEffect(i).Value.Value));
                    continue;
                }
                GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.buffGoArray[i], false);
            }
            int dayRewardCount = 0;
            for (int j = 0; j < this.dayItems.Count; j++)
            {
                GUIWndBackpackItem item = this.dayItems[j];
                // A day reward slot is shown only if its index is within the record's list and
                // both ItemId and ItemNum are non-zero. Only shown slots are counted.
                if (j >= document.RewardDayIdLength)
                {
                    item.hideWnd();
                }
                else if ((document.RewardDayId(j).Value.ItemId != 0) && (document.RewardDayId(j).Value.ItemNum != 0))
                {
                    item.showWnd();
                    ItemInfo dayInfo = new ItemInfo();
                    dayInfo.SetData(document.RewardDayId(j).Value.ItemId, document.RewardDayId(j).Value.ItemNum);
                    item.SetItemData(dayInfo, false, true);
                    dayRewardCount++;
                }
                else
                {
                    item.hideWnd();
                }
            }
            // The reward label is hidden when every day slot ended up hidden.
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.rewardLabelGo, dayRewardCount > 0);
            for (int k = 0; k < this.compassItems.Count; k++)
            {
                GUIWndBackpackItem compassItem = this.compassItems[k];
                if (k >= document.RewardUpIdLength)
                {
                    compassItem.hideWnd();
                }
                else if (document.RewardUpId(k).Value.ItemId != 0)
                {
                    compassItem.showWnd();
                    ItemInfo upInfo = new ItemInfo();
                    upInfo.SetData(document.RewardUpId(k).Value.ItemId, document.RewardUpId(k).Value.ItemNum);
                    compassItem.SetItemData(upInfo, false, true);
                }
                else
                {
                    compassItem.hideWnd();
                }
            }
            // "Reached" means meeting both the level and feats requirements. The current marker
            // needs the rank to be reached and to equal the player's ExploitId. The next marker
            // needs the rank to be unreached and exactly one above ExploitId. The compass button
            // only appears on unreached ranks, and its popup starts closed on every refresh.
            bool isGet = this.IsGet(document);
            bool isCurrent = exploitId == Singleton<CharacterMgr>.instance.ExploitId;
            bool isNext = exploitId == (Singleton<CharacterMgr>.instance.ExploitId + 1);
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.currentGo, isGet && isCurrent);
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.nextGo, !isGet && isNext);
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.compassBtn, !isGet);
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.compassRewardGo, false);
        }

        /// <summary>
        /// A Percent value is divided by 100 and shown with at most two decimals, so 1250 gives
        /// "12.5%" and 500 gives "5%". Value and any other type give the raw number.
        /// </summary>
        private string GetStringAttrValue(SLGGame.RefData.EnumBuffValueType _attrType, float _value)
        {
            string valueText = string.Empty;
            switch (_attrType)
            {
                case SLGGame.RefData.EnumBuffValueType.Percent:
                    valueText = StringUtil.StringBuild(new object[] { (_value / 100f).ToString("0.##"), "%" });
                    break;

                case SLGGame.RefData.EnumBuffValueType.Value:
                    valueText = _value.ToString();
                    break;

                default:
                    valueText = _value.ToString();
                    break;
            }
            return valueText;
        }

        /// <summary>
        /// Gives "value/maxValue", with the value wrapped in the red color tags while it is below
        /// maxValue. For example, 3 and 10 give a red 3 followed by "/10", while 12 and 10 give
        /// "12/10".
        /// </summary>
        private string GetCurrentValue(int value, int maxValue) =>
            ((value < maxValue) ? StringUtil.StringBuild(new object[] { DmConstant.DmColorStringRed, value, DmConstant.DmColorEnd, "/", maxValue }) : StringUtil.StringBuild(new object[] { value, "/", maxValue }));

        private bool IsGet(SLGGame.RefData.MilitaryRankDoc refData)
        {
            bool levelReached = Singleton<CharacterMgr>.instance.PlayerLevel >= refData.PlayerLv;
            bool featsReached = Singleton<CharacterMgr>.instance.Perform >= refData.Feats;
            return (levelReached && featsReached);
        }

        /// <summary>
        /// Toggles the compass reward popup. Only when it has just opened are the clicked button
        /// and compass background passed with the popup to SetSLGGraphicRaycaster.
        /// </summary>
        private void _onClickCompassBtn(GameObject go)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.compassRewardGo, !base.wnd.compassRewardGo.activeSelf);
            if (base.wnd.compassRewardGo.activeSelf)
            {
                this.SetSLGGraphicRaycaster(new List<GameObject> { go, base.wnd.compassBgGo }, base.wnd.compassRewardGo);
            }
        }

        private void _onClickRewardItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemTips(_item.getGameObj(), UGUISide.Top, _item.ItemData);
        }
    }
}
