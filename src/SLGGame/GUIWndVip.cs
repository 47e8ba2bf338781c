/*
 * Shows the player's VIP status window. It displays the current level, its icon, experience toward
 * the next level and the daily login streak reward. It also compares the privileges of two
 * adjacent VIP levels side by side, and the arrow buttons page through these pairs. _onWndInitDone
 * wires the buttons, loads the two text colors and computes the top level. Each show lazily wraps
 * the text rows in GUIWndVipItem objects and calls InitInfo, which loads the player's data into
 * curData and showLevel before VipDescription draws the pair. curData stays the player's own level
 * row, so every highlight and active flag is measured against it while showLevel moves.
 */
using GarvaFen;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    // SLG新增的GUI窗口
    public class GUIWndVip : SLGBasicUIWnd<GUIWndVip, GUIMonoVip>
    {
        /// <summary>
        /// Sprite wrapper around the icon image, created in _onWndInitDone; reset drops only its
        /// texture, while discard releases it fully and nulls it.
        /// </summary>
        private WCGGuiWndSprite _m_VipIcon;

        /// <summary>
        /// Highest level the arrows can reach, set to the table row count minus one; with 11 rows
        /// it is 10.
        /// </summary>
        private int maxVipLevel;

        /// <summary>
        /// Level shown in the right column, kept in the range 1 to maxVipLevel; the left column
        /// always shows showLevel - 1.
        /// </summary>
        private int showLevel;

        /// <summary>
        /// Table row for the player's actual VIP level, refreshed on each show by InitInfo.
        /// </summary>
        private Vip curData;

        /// <summary>
        /// Wrappers for the left and right privilege text rows, matched by index to
        /// wnd.txtVipLeftList and wnd.txtVipRightList.
        /// </summary>
        private List<GUIWndVipItem> _m_LeftVipItem;
        private List<GUIWndVipItem> _m_RightVipItem;
        /// <summary>
        /// Color entries 20 and 23, whose RgbValue strings tint privilege rows for levels the
        /// player has or has not reached.
        /// </summary>
        private WordColorDoc _m_ActivateColor;
        private WordColorDoc _m_NoActivateColor;

        // 构造函数，是UI窗口都必须带这个
        public GUIWndVip()
            : base(EALUIWndLayer.ADDITION)
        {

        }

        protected sealed override string _monoAssetPath { get { return GUIMonoVip.assetPath; } }
        protected sealed override string _monoObjName { get { return GUIMonoVip.objName; } }
        protected sealed override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        protected sealed override void _onShowWnd()
        {
            // Rows are built only while a list is empty, so repeated shows reuse them;
            // _onWndInitDone must have created the lists first, and _onDiscard clears them so the
            // next show rebuilds them.
            if (_m_LeftVipItem.Count == 0)
            {
                for (var i = 0; i < wnd.txtVipLeftList.Count; i++)
                {
                    _m_LeftVipItem.Add(new GUIWndVipItem(wnd.txtVipLeftList[i]));
                }
            }
            if (_m_RightVipItem.Count == 0)
            {
                for (var i = 0; i < wnd.txtVipRightList.Count; i++)
                {
                    _m_RightVipItem.Add(new GUIWndVipItem(wnd.txtVipRightList[i]));
                }
            }
            InitInfo();
        }

        protected sealed override void _onHideWnd() {
        }
        protected sealed override void _onReset()
        {
            if (_m_VipIcon != null)
            {
                _m_VipIcon.discardTexture();
            }
        }

        protected sealed override void _onDiscard()
        {
            if (_m_VipIcon != null)
            {
                _m_VipIcon.discard();
                _m_VipIcon = null;
            }
            _m_LeftVipItem.Clear();
            _m_RightVipItem.Clear();
        }

        protected sealed override void _onWndInitDone()
        {
            _m_VipIcon = new WCGGuiWndSprite(wnd.imgVipIcon);
            _m_ActivateColor = WordColorDocTable.WordColorDocsByKey(20);
            _m_NoActivateColor = WordColorDocTable.WordColorDocsByKey(23);
            if (_m_LeftVipItem == null)
            {
                _m_LeftVipItem = new List<GUIWndVipItem>();
            }
            if (_m_RightVipItem == null)
            {
                _m_RightVipItem = new List<GUIWndVipItem>();
            }
            ALUGUICommon.combineBtnClick(wnd.BtnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.BtnArrowLeft , BtnArrowLeftOnClick);
            ALUGUICommon.combineBtnClick(wnd.BtnArrowRight , BtnArrowRightOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnUpgradeVip ,  BtnUpgradeVipOnClick);
            // Used as the upper bound for showLevel, to hide the right arrow at the top pair, and
            // to swap the exp bar for the max marker.
            maxVipLevel =  VipTable.Count-1;

        }

        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        private void BtnArrowLeftOnClick(GameObject _go)
        {
            // Stepping left stops at 1, so the lowest pair shown is levels 0 and 1; with max 10, a
            // showLevel of 1 stays 1.
            showLevel = Mathf.Clamp(showLevel-1, 1, maxVipLevel);
            VipDescription(showLevel-1, showLevel);
        }

        private void BtnArrowRightOnClick(GameObject _go)
        {
            // Stepping right stops at maxVipLevel, so the last pair shown is max - 1 and max.
            showLevel = Mathf.Clamp(showLevel + 1, 1, maxVipLevel);
            VipDescription(showLevel - 1, showLevel);
        }

        private void BtnUpgradeVipOnClick(GameObject _go)
        {
            // 打开充值界面
            GUIWndRechargeShop.instance.OpenWindow(EnumGoodsType.Other);
        }

        private void InitInfo()
        {
            var vipLevel = Singleton<CharacterMgr>.instance.VipLevel;
            var vipExp = Singleton<CharacterMgr>.instance.VipExp;
            ALUGUICommon.setLabelTxt(wnd.txtLevel, vipLevel);
            // curData is kept for VipDescription, which compares every shown level with it.
            curData = VipTable.VipsByKey(vipLevel);
            _m_VipIcon.setTexture(curData.Icon(0).Value.MainId, curData.Icon(0).Value.SubId);
            // The pair opens on the player's level and the next one: level 3 shows 3 and 4, while
            // at max 10 the clamp gives 10 and shows 9 and 10.
            showLevel = Mathf.Clamp(vipLevel+1, 1, maxVipLevel);
            VipDescription(showLevel - 1, showLevel);
            // Below the top level the bar shows progress, e.g. 150 exp against the row's VipExp of
            // 300 gives 0.5; at the top, the exp info is swapped for the max marker and the bar is
            // full.
            if (vipLevel < maxVipLevel)
            {
                ALUGUICommon.setGameObjEnable(wnd.goExpInfo, true);
                ALUGUICommon.setGameObjEnable(wnd.goMaxLvl, false);
                ALUGUICommon.setLabelTxt(wnd.txtExpNow, vipExp);
                ALUGUICommon.setLabelTxt(wnd.txtExpMax, curData.VipExp);
                wnd.sldExp.value = (float)vipExp / (float)curData.VipExp;
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.goExpInfo, false);
                ALUGUICommon.setGameObjEnable(wnd.goMaxLvl, true);
                wnd.sldExp.value = 1;
            }

            ALUGUICommon.setLabelTxt(wnd.txtContinuousLandingNum, SLGLanguageSqlite.instance.getLanguage("DailyLogin2", Singleton<CharacterMgr>.instance.ContinuousLandingNum));
            // The streak is clamped to 0..6 before it indexes the sign reward table, so a 9-day
            // streak reads entry 6; the tomorrow label is set only when that index exists, and
            // otherwise it keeps its old text.
            var signLevel = Mathf.Clamp(Singleton<CharacterMgr>.instance.ContinuousLandingNum, 0, 6);
            if (signLevel < GeneralTable.Instance.SignVipExpLength)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTomorrowExp, SLGLanguageSqlite.instance.getLanguage("DailyLogin3", GeneralTable.Instance.SignVipExp(signLevel)));
            }
        }

        /// <summary>
        /// Returns vipState_1 for the player's own level, vipState_2 for any higher level, and an
        /// empty string for lower ones.
        /// </summary>
        private string GetTip(int _curLevel, int _showLevel)
        {
            var result = string.Empty;
            if (_curLevel == _showLevel)
            {
                result = SLGLanguageSqlite.instance.GetLanguage("vipState_1");
            }
            else if(_showLevel > _curLevel)
            {
                result = SLGLanguageSqlite.instance.GetLanguage("vipState_2");
            }
            return result;
        }

        /// <summary>
        /// Fills both columns for two levels: tips, active and inactive flags, arrow visibility,
        /// level names and every privilege row. A level counts as active when it is at or below the
        /// player's. The left arrow hides at left level 0, and the right arrow hides at
        /// maxVipLevel.
        /// </summary>
        private void VipDescription(int _leftLevel, int _rightLevel)
        {
            ALUGUICommon.setLabelTxt(wnd.txtCurrentTip,  GetTip(curData.VipLv, _leftLevel));
            ALUGUICommon.setLabelTxt(wnd.txtNotEnjoyTip, GetTip(curData.VipLv, _rightLevel));
            ALUGUICommon.setGameObjEnable(wnd.goRightActiveFlag, _rightLevel <= curData.VipLv);
            ALUGUICommon.setGameObjEnable(wnd.goRightNoActiveFlag, _rightLevel > curData.VipLv);
            ALUGUICommon.setGameObjEnable(wnd.goLeftActiveFlag, _leftLevel <= curData.VipLv);
            ALUGUICommon.setGameObjEnable(wnd.goLeftNoActiveFlag, _leftLevel > curData.VipLv);

            ALUGUICommon.setGameObjEnable(wnd.BtnArrowLeft, _leftLevel > 0);
            ALUGUICommon.setGameObjEnable(wnd.BtnArrowRight, _rightLevel < maxVipLevel);
            
            var _leftData = VipTable.VipsByKey(_leftLevel);
            var _rightData = VipTable.VipsByKey(_rightLevel);
            ALUGUICommon.setLabelTxt(wnd.txtLeftVipLevel,  SLGLanguageSqlite.instance.GetLanguage(_leftData.VipName));  
            ALUGUICommon.setLabelTxt(wnd.txtRightVipLevel, SLGLanguageSqlite.instance.GetLanguage(_rightData.VipName));  

            var colorValue = string.Empty;
            // Each right row is filled while the level has a privilege at that index and is hidden
            // past it, so rows left over from a longer list do not linger.
            for (var i = 0; i < wnd.txtVipRightList.Count; i++)
            {
                if (i < _rightData.VipPrivilegeTypeLength)
                {
           
                    // vipFreeSpeedUpTime is shown divided by 60, so 300 becomes 5; the comparison
                    // below still uses the raw values.
                    var value = _rightData.VipPrivilegeType(i) == "vipFreeSpeedUpTime"
                        ? _rightData.VipPrivilegeValue(i) / 60f
                        : _rightData.VipPrivilegeValue(i);


                    // A value turns blue when it is higher than the player's value at the same
                    // index, or when the player's level has no entry there; equal or lower values
                    // stay plain. Values are matched by index, not by privilege type.
                    if (i < curData.VipPrivilegeValueLength)
                    {
                        if (curData.VipPrivilegeValue(i) < _rightData.VipPrivilegeValue(i))
                        {
                            colorValue = DmConstant.DmColorStringBlue + value + DmConstant.DmColorEnd;
                        }
                        else
                        {
                            colorValue = value.ToString();
                        }
                    }
                    else if (i >= curData.VipPrivilegeValueLength)
                    {
                        colorValue = DmConstant.DmColorStringBlue + value + DmConstant.DmColorEnd;
                    }
                    // The localized privilege text is a format string that takes the value as {0};
                    // the row is tinted active when the right level is at or below the player's.
                    _m_RightVipItem[i].InitializeInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage(_rightData.VipPrivilegeType(i)),colorValue ) , _rightLevel <= curData.VipLv,  _m_ActivateColor.RgbValue , _m_NoActivateColor.RgbValue);
                    ALUGUICommon.setGameObjEnable(wnd.txtVipRightList[i] , true);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.txtVipRightList[i], false);
                }
            }

            // The left column follows the same rules as the right, applied to the left level and
            // its rows.
            for (var i = 0; i < wnd.txtVipLeftList.Count; i++)
            {
                if (i < _leftData.VipPrivilegeTypeLength)
                {
                    var value = _leftData.VipPrivilegeType(i) == "vipFreeSpeedUpTime"
                        ? _leftData.VipPrivilegeValue(i) / 60f
                        : _leftData.VipPrivilegeValue(i);


                    if (i < curData.VipPrivilegeValueLength)
                    {
                        if (curData.VipPrivilegeValue(i) < _leftData.VipPrivilegeValue(i))
                        {
                            colorValue = DmConstant.DmColorStringBlue + value + DmConstant.DmColorEnd;
                        }
                        else
                        {
                            colorValue = value.ToString();
                        }
                    }
                    else if (i >= curData.VipPrivilegeValueLength)
                    {
                        colorValue = DmConstant.DmColorStringBlue + value + DmConstant.DmColorEnd;
                    }
                    _m_LeftVipItem[i].InitializeInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage(_leftData.VipPrivilegeType(i)), colorValue), _leftLevel <= curData.VipLv, _m_ActivateColor.RgbValue, _m_NoActivateColor.RgbValue);
                    ALUGUICommon.setGameObjEnable(wnd.txtVipLeftList[i] , true);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.txtVipLeftList[i], false);
                }
            }
        }
    }
}
