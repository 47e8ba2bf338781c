/*
 * Shows a window for upgrading or unlocking one talent, picked by science id, in either the
 * interior or the military point pool. Init loads the talent's model and sets the point icons,
 * then RefreshScienceInfo draws points, cost, buttons and effect text from LordModel and the data
 * tables. The upgrade and unlock buttons share one handler; it checks the stored cost against the
 * pool and then sends an upgrade request. While the window is shown, an upgrade-talent callback
 * message re-runs Init, so the view redraws from fresh model data.
 */
namespace SLGGame
{
    using System;
    using GarvaFen;
    using SLGGame.RefData;
    using UnityEngine;

    public class GUIWndPlayerTalentUpgrade : SLGBasicUIWnd<GUIWndPlayerTalentUpgrade, GUIMonoPlayerTalentUpgrade>
    {
        /// <summary>
        /// Talent model loaded by Init; every refresh and the upgrade request read it, so Init must
        /// run before the window is used.
        /// </summary>
        private LordItemModel currentModel;
        private GUIWndScienceResearchIcon iconWin;
        private GUIWndTalenthUnlockDesc unlockDescWin;
        private WCGGuiWndSprite lordIcon;
        private WCGGuiWndSprite needIcon;
        /// <summary>
        /// True picks the interior pool (IteriorNum, economics talent type); false picks the
        /// military pool (MilitaryNum, lord talent type).
        /// </summary>
        private bool isIterior;
        /// <summary>
        /// Cost that RefreshScienceInfo stores from LordModel.IsCanUpgrade; the click handler
        /// checks it against the pool, and a value of zero or below blocks the request.
        /// </summary>
        private int needNum;
        /// <summary>
        /// Kept so the callback handler can re-run Init for the same talent.
        /// </summary>
        private int scienceId;

        public GUIWndPlayerTalentUpgrade()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath =>
            GUIMonoPlayerTalentUpgrade.assetPath;

        protected override string _monoObjName
        {
            get => 
                GUIMonoPlayerTalentUpgrade.objName;
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// The sub-window wrappers made here are used by Init and RefreshScienceInfo, so those must
        /// not run before this; nothing is made when the mono view is missing.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == base.wnd)
            {
                return;
            }
            this.iconWin = new GUIWndScienceResearchIcon(base.wnd.icon);
            this.unlockDescWin = new GUIWndTalenthUnlockDesc(base.wnd.unlockDesc);
            this.lordIcon = new WCGGuiWndSprite(base.wnd.lordIcon);
            this.needIcon = new WCGGuiWndSprite(base.wnd.needIcon);
            ALUGUICommon.combineBtnClick(base.wnd.closeBtn, new Action<GameObject>(this._onClickCloseBtn));
            ALUGUICommon.combineBtnClick(base.wnd.talentInfoBtn, new Action<GameObject>(this._onClickInfoBtn));
            ALUGUICommon.combineBtnClick(base.wnd.upgradeBtn, new Action<GameObject>(this._onClickUpgradeBtn));
            // The unlock object uses the upgrade handler, so both go through the same point and
            // cost checks.
            ALUGUICommon.combineBtnClick(base.wnd.unlockGo, new Action<GameObject>(this._onClickUpgradeBtn));
        }

        protected override void _onShowWnd()
        {
            // Subscribes only while the window is visible; _onHideWnd removes the same handler.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_TALENT_CALLBACK, new MsgCallBack(this._onResetCallBack));
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_TALENT_CALLBACK, new MsgCallBack(this._onResetCallBack));
        }

        /// <summary>
        /// Frees only the textures of the two point icons; the wrappers stay for reuse, and
        /// _onDiscard frees them.
        /// </summary>
        protected override void _onReset()
        {
            if (this.lordIcon != null)
            {
                this.lordIcon.discardTexture();
            }
            if (this.needIcon != null)
            {
                this.needIcon.discardTexture();
            }
        }

        /// <summary>
        /// Discards each wrapper and sets it to null, so a second call skips them.
        /// </summary>
        protected override void _onDiscard()
        {
            if (this.iconWin != null)
            {
                this.iconWin.discard();
                this.iconWin = null;
            }
            if (this.unlockDescWin != null)
            {
                this.unlockDescWin.discard();
                this.unlockDescWin = null;
            }
            if (this.lordIcon != null)
            {
                this.lordIcon.discard();
                this.lordIcon = null;
            }
            if (this.needIcon != null)
            {
                this.needIcon.discard();
                this.needIcon = null;
            }
        }

        public void Init(int _scienceId, bool _isIterior)
        {
            this.isIterior = _isIterior;
            this.scienceId = _scienceId;
            this.currentModel = Singleton<LordModel>.instance.GetScienceItemModelBySciencId(this.scienceId);
            // Picks the item whose icon stands for the active point pool: one item id for the
            // interior pool, another for the military pool.
            int itemId = !this.isIterior ? 0x31 : 50;
            Item item = ItemTable.ItemsByKey(itemId);
            // Both icons get the same texture, the item's first icon entry, so the pool count and
            // the cost show the same symbol.
            this.lordIcon.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
            this.needIcon.setTexture(item.Icon(0).Value.MainId, item.Icon(0).Value.SubId);
            this.RefreshScienceInfo(this.scienceId);
        }

        /// <summary>
        /// Reads the stored fields, so Init must have set currentModel and isIterior first.
        /// </summary>
        private void RefreshScienceInfo(int scienceId)
        {
            this.needNum = Singleton<LordModel>.instance.IsCanUpgrade(scienceId);
            this.iconWin.InitWin(this.currentModel.GetIconModel());
            // The unlock description shows only while the talent is still locked.
            if (!this.currentModel.IsUnLock())
            {
                this.unlockDescWin.SetVisible(true);
                this.unlockDescWin.InitWin(this.currentModel);
            }
            else
            {
                this.unlockDescWin.SetVisible(false);
            }
            int talentPoints = !this.isIterior ? Singleton<LordModel>.instance.MilitaryNum : Singleton<LordModel>.instance.IteriorNum;
            ALUGUICommon.setLabelTxt(base.wnd.lordNumTxt, talentPoints);
            ALUGUICommon.setLabelTxt(base.wnd.needNumTxt, Singleton<ItemMgr>.instance.GetBasicNeedCount(talentPoints, this.needNum, false));
            // The unlock object shows when the talent is locked and the cost is zero or below. The
            // upgrade button needs a level below the limit and a positive cost. Example: level 3,
            // limit 5, cost 2 shows upgrade and hides max; level 5, limit 5 shows max only.
            ALUGUICommon.setGameObjEnable(base.wnd.unlockGo, !this.currentModel.IsUnLock() && (this.needNum <= 0));
            ALUGUICommon.setGameObjEnable(base.wnd.upgradeBtn, (this.currentModel.RefData.ScienceLv < this.currentModel.TypeRefData.ScienceLvLimt) && (this.needNum > 0));
            ALUGUICommon.setGameObjEnable(base.wnd.maxGo, this.currentModel.RefData.ScienceLv >= this.currentModel.TypeRefData.ScienceLvLimt);
            ScienceDescModel descModel = this.currentModel.GetDescModel();
            // Level 0 shows only the next-effect block, read from description id + 1. At the level
            // limit, the same block shows the current id under the full-scale label. Any level in
            // between fills both the current block (id) and the next block (id + 1).
            if (this.currentModel.RefData.ScienceLv <= 0)
            {
                ALUGUICommon.setLabelTxt(base.wnd.nextInfo.contentTxt, SLGLanguageSqlite.instance.GetLanguage("LowerEffect"));
                this.SetInfo(base.wnd.nextInfo, (descModel.Id + 1), descModel.DescTxt, descModel.SciencePlusType);
                ALUGUICommon.setGameObjEnable(base.wnd.nextInfo.rootGo, true);
                ALUGUICommon.setGameObjEnable(base.wnd.curInfo.rootGo, false);
            }
            else if (this.currentModel.RefData.ScienceLv >= this.currentModel.TypeRefData.ScienceLvLimt)
            {
                ALUGUICommon.setLabelTxt(base.wnd.nextInfo.contentTxt, SLGLanguageSqlite.instance.GetLanguage("Full_scale_effect"));
                this.SetInfo(base.wnd.nextInfo, descModel.Id, descModel.DescTxt, descModel.SciencePlusType);
                ALUGUICommon.setGameObjEnable(base.wnd.nextInfo.rootGo, true);
                ALUGUICommon.setGameObjEnable(base.wnd.curInfo.rootGo, false);
            }
            else
            {
                ALUGUICommon.setLabelTxt(base.wnd.curInfo.contentTxt, SLGLanguageSqlite.instance.GetLanguage("CurrentEffect"));
                ALUGUICommon.setLabelTxt(base.wnd.nextInfo.contentTxt, SLGLanguageSqlite.instance.GetLanguage("LowerEffect01"));
                this.SetInfo(base.wnd.curInfo, descModel.Id, descModel.DescTxt, descModel.SciencePlusType);
                this.SetInfo(base.wnd.nextInfo, (descModel.Id + 1), descModel.DescTxt, descModel.SciencePlusType);
                ALUGUICommon.setGameObjEnable(base.wnd.nextInfo.rootGo, true);
                ALUGUICommon.setGameObjEnable(base.wnd.curInfo.rootGo, true);
            }
        }

        /// <summary>
        /// Writes the localized description followed by the value: raw when the table marks it as a
        /// plain value, or else with two decimals and a percent sign.
        /// </summary>
        private void SetInfo(GUIMonoTalentAttributeInfo _info, int _id, string _des, EnumSciencePlusType _type)
        {
            bool isValue = false;
            float value = this.GetValue(_type, _id, out isValue);
            if (isValue)
            {
                ALUGUICommon.setLabelTxt(_info.nameTxt, SLGLanguageSqlite.instance.getLanguage(_des) + value);
            }
            else
            {
                ALUGUICommon.setLabelTxt(_info.nameTxt, SLGLanguageSqlite.instance.getLanguage(_des) + StringUtil.StringBuild(new object[] { value.ToString("f2"), "%" }));
            }
        }

        /// <summary>
        /// Looks up the row by id in the table that matches the plus type. Percent-type values are
        /// divided by 100, so a stored 1500 shows as 15.00%, while Value-type values pass through
        /// unchanged. Any other type returns 0 with isValue false, which SetInfo shows as 0.00%.
        /// </summary>
        private float GetValue(EnumSciencePlusType type, int id, out bool isValue)
        {
            float shownValue = 0f;
            switch (type)
            {
                case EnumSciencePlusType.PassiveSkill:
                {
                    PassiveSkillDoc k = PassiveSkillDocTable.PassiveSkillDocsByKey(id);
                    shownValue = (k.BuffValueType != EnumBuffValueType.Value) ? (k.Value / 100f) : k.Value;
                    isValue = k.BuffValueType == EnumBuffValueType.Value;
                    break;
                }
                case EnumSciencePlusType.BuildingBuff:
                {
                    BuildingBuffDoc k = BuildingBuffDocTable.BuildingBuffDocsByKey(id);
                    shownValue = (k.BuffValueType != EnumBuffValueType.Value) ? (k.BuffValue / 100f) : k.BuffValue;
                    isValue = k.BuffValueType == EnumBuffValueType.Value;
                    break;
                }
                case EnumSciencePlusType.PlayerBuff:
                {
                    PlayerBuffDoc k = PlayerBuffDocTable.PlayerBuffDocsByKey(id);
                    shownValue = (k.BuffValueType != EnumBuffValueType.Value) ? (k.BuffValue / 100f) : k.BuffValue;
                    isValue = k.BuffValueType == EnumBuffValueType.Value;
                    break;
                }
                default:
                    isValue = false;
                    break;
            }
            return shownValue;
        }

        private void _onClickCloseBtn(GameObject go)
        {
            this.hideWnd(null);
        }

        private void _onClickUpgradeBtn(GameObject go)
        {
            // The pool check runs first: a cost larger than the pool shows the pool's own
            // no-talent tip. A cost of zero or below then shows the unlock tip. In both cases
            // nothing is sent.
            if (this.isIterior)
            {
                if ((Singleton<LordModel>.instance.IteriorNum - this.needNum) < 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NOTalent1"));
                    return;
                }
                if (this.needNum <= 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("UnlockTalent"));
                    return;
                }
            }
            else
            {
                if ((Singleton<LordModel>.instance.MilitaryNum - this.needNum) < 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NOTalent2"));
                    return;
                }
                if (this.needNum <= 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("UnlockTalent"));
                    return;
                }
            }
            // Always true once the checks above pass. The request carries the talent row id and
            // the type code of the active pool; the window redraws only when the callback message
            // arrives.
            if (this.needNum > 0)
            {
                int talentType = !this.isIterior ? (int)EnumTalentType.Lord : (int)EnumTalentType.Economics;
                WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_003_UpTalent(this.currentModel.RefData.Id, talentType));
            }
        }

        /// <summary>
        /// Hides this window, then shows the bonus window before giving it this model and pool
        /// flag.
        /// </summary>
        private void _onClickInfoBtn(GameObject go)
        {
            this.hideWnd(null);
            GUIWndPlayerTalentBonus.instance.showWnd(null);
            GUIWndPlayerTalentBonus.instance.InitWnd(this.currentModel, this.isIterior);
        }

        /// <summary>
        /// The message payload is ignored; re-running Init reloads the model from LordModel, resets
        /// the icons and redraws everything.
        /// </summary>
        private void _onResetCallBack(object _objs)
        {
            this.Init(this.scienceId, this.isIterior);
        }
    }
}
