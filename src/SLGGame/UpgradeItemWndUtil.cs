/*
 * Shared helpers for windows that show an item with an upgrade countdown. One fills in the
 * remaining time, the progress bar and the button visibility from an UpgradeItemModel. The others
 * gate research actions behind resource checks and confirmation dialogs. They keep no state: each
 * call reads the current currency and character data, and the confirmation helpers call the
 * supplied send callback only after the player confirms.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 有升级倒计时的条目（科技、占星术）的界面共用的显示与确认：研究界面 GUIWndScienceResearch、GUIWndAstrologyResearch
    /// 与学院的科技页 ScienceQueuePanel
    /// </summary>
    public static class UpgradeItemWndUtil
    {
        /// <summary>
        /// 研究中：剩余时间、进度与按钮（剩余不超过免费时间时免费，否则加速；可求助且在公会时求助）
        /// </summary>
        public static void ShowUpgradeTime(UpgradeItemModel _model, Text _timeTxt, Slider _slider, GameObject _freeBtn, GameObject _speedBtn, GameObject _helpBtn)
        {
            float time = _model.UpgradeTime;
            // The float time is truncated to whole seconds for display, so 125.9 shows as 125.
            ALUGUICommon.setLabelTxt(_timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)time, false));
            if (null != _slider)
                _slider.value = _model.GetUpgradeProgress();
            // The comparison is inclusive: with FreeTime 300, a remaining time of exactly 300
            // already shows the free button, and the free and speed buttons are always in opposite
            // states.
            bool isFree = time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(_freeBtn, isFree);
            ALUGUICommon.setGameObjEnable(_speedBtn, !isFree);
            // A GuildId of 0 counts as not being in a guild, so the help button stays hidden.
            ALUGUICommon.setGameObjEnable(_helpBtn, _model.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0);
        }

        /// <summary>
        /// 研究消耗（_count 项，第 i 项为 _cost(i)）中第一项不够的资源：打开补充界面并返回 true；都够时返回 false
        /// </summary>
        public static bool OpenLackingCost(int _count, Func<int, StructBuildingUpgradeCost> _cost)
        {
            for (int i = 0; i < _count; i++)
            {
                // Costs are checked in index order and the loop stops at the first shortfall: with
                // three costs where index 1 is short, the refill window opens for index 1 and
                // index 2 is never checked.
                StructBuildingUpgradeCost cost = _cost(i);
                Item item = ItemTable.ItemsByKey(cost.CostType);
                if (Singleton<CurrencyMgr>.instance.GetItemAllValue(item.ItemType) < cost.CostNum)
                {
                    SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(item.ItemType, cost.CostNum);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 花 _cost 钻石立即完成：钻石够时确认后调用 _send；不够时提示，确认后打开充值礼包
        /// </summary>
        public static void ConfirmInstantly(int _cost, Action _send)
        {
            // Having exactly _cost diamonds counts as enough.
            if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) >= _cost)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    SLGLanguageSqlite.instance.getLanguage("BuildingUpgradeConfirm", _cost), _send);
            }
            else
            {
                // On this branch _send is never called; confirming only opens the recharge gift
                // list.
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"),
                    () =>
                    {
                        SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
                    });
            }
        }

        /// <summary>
        /// 取消研究：确认后调用 _send
        /// </summary>
        public static void ConfirmCancel(Action _send)
        {
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("ScienceCancelConfirm"), _send);
        }
    }
}
