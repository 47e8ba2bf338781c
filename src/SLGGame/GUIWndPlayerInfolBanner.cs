/*
 * Shows the player's gold, diamond, energy, war token and hunt token totals in a banner window and
 * keeps them current while it is visible. On show it looks up the VIP row for the player's current
 * VIP level, fills every label once, then subscribes each label's refresh method to its
 * currency-update message. Hide removes the same subscriptions. The energy, war token and hunt
 * token labels read as "current / limit", where the limit comes from the VIP row run through the
 * main city's passive-effect formula.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndPlayerInfolBanner : SLGBasicUIWnd<GUIWndPlayerInfolBanner, GUIMonoPlayerInfolBanner>
    {

        /// <summary>
        /// VIP row for the player's VIP level, set on each show. The three limit refreshes read it,
        /// so it must be set before they run.
        /// </summary>
        private RefData.Vip vipRefdata;
        #region Property

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerInfolBanner.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerInfolBanner.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        #endregion

        #region LifeCycle

        public GUIWndPlayerInfolBanner() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            // The label and button work below needs the mono view. If it is missing, no click
            // handlers are attached.
            if (null == wnd)
            {
                return;
            }

            wnd.goldBtn.combineBtnClick(_onClickGoldBtn);
            wnd.diamondBtn.combineBtnClick(_onClickDiamonBtn);
            wnd.energyBtn.combineBtnClick(_onClickEnergBtn);
            wnd.warTokenBtn.combineBtnClick(_onClickWarTokenBtn);
            wnd.HuntingTokenBtn.combineBtnClick(_onClickHuntingTokenBtn);
        }

        protected override void _onShowWnd()
        {
            // This has to come before InitResource, because the energy, war token and hunt token
            // refreshes read vipRefdata's limits.
            vipRefdata = SLGGame.RefData.VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
            InitResource();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
            // Both gold message types go to the same handler, so either one rereads the full gold
            // value.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDiamond);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WarToken, RefreshWarToken);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, RefreshEnergy);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_HuntToken, RefreshHuntingToken);
        }

        protected override void _onHideWnd()
        {
            // Mirrors the registrations in _onShowWnd one for one. A hidden banner then gets no
            // currency messages, and a later show does not stack a second set of handlers.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDiamond);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WarToken, RefreshWarToken);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, RefreshEnergy);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_HuntToken, RefreshHuntingToken);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// Passes null to each handler because none of them read the message argument. They always
        /// reread the totals from CurrencyMgr.
        /// </summary>
        void InitResource()
        {
            RefreshGold(null);
            RefreshDiamond(null);
            RefreshEnergy(null);
            RefreshWarToken(null);
            RefreshHuntingToken(null);
        }

        void RefreshGold(object _objs)
        {
            // Gold and diamond show only the total, formatted by StringUtil.UintConversion, with
            // no limit part.
            wnd.goldTxt.setLabelTxt(StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.Gold)));
        }

        void RefreshDiamond(object _objs)
        {
            wnd.diamondTxt.setLabelTxt(StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.Diamond)));
        }

        void RefreshEnergy(object _objs)
        {
            // The limit is the VIP row's VipEnergyLimit put through the EnergyLimit passive-effect
            // formula, then cast to int, which drops any fraction. For example, 80 energy and a
            // formula result of 120.0 give "80 / 120".
            wnd.energyTxt.setLabelTxt(StringUtil.StringBuild(Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.Energy), " / ",
               (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(RefData.EnumPassiveEffectType.EnergyLimit, vipRefdata.VipEnergyLimit)));
        }

        void RefreshWarToken(object _objs)
        {
            // Same "current / limit" form as energy, using the WarTokenLimit effect and the VIP
            // row's VipWarTokenLimit.
            wnd.warTokenTxt.setLabelTxt(StringUtil.StringBuild(Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.WarToken), " / ", 
                (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(RefData.EnumPassiveEffectType.WarTokenLimit, vipRefdata.VipWarTokenLimit)));
        }

        void RefreshHuntingToken(object _objs)
        {
            // Same form again, using the HuntTokenLimit effect and the VIP row's
            // VipHuntTokenLimit.
            wnd.HuntingTokenTxt.setLabelTxt(StringUtil.StringBuild(Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.HuntToken), " / ",
               (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(RefData.EnumPassiveEffectType.HuntTokenLimit, vipRefdata.VipHuntTokenLimit)));
        }

        void _onClickGoldBtn(GameObject obj)
        {

        }

        void _onClickDiamonBtn(GameObject obj)
        {

        }

        void _onClickEnergBtn(GameObject obj)
        {

        }

        void _onClickWarTokenBtn(GameObject obj)
        {

        }

        void _onClickHuntingTokenBtn(GameObject obj)
        {

        }
        #endregion
    }
}
