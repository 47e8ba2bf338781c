/*
 * Opens speed-up, building list, upgrade, barracks and hospital windows from one place, so callers
 * need not know the window types. Every speed-up entry follows the same path: it returns at once
 * when the model is null, asks the shared speed-up window to show, and only in the show callback
 * initialises it for its SpeedWinType and then runs the optional open callback. The speed-up
 * window is therefore never filled before it has loaded. The building-list, upgrade and
 * barracks/hospital entries open their windows directly and pass on the uid or model.
 */
using System;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 快捷跳转：从气泡、队列、任务等处打开加速界面、建筑列表、建筑升级与兵营/医院界面。
    /// 加速界面先显示（加载完成）再按类型初始化；_closeCallBack 在加速界面关闭时调用，
    /// _openCallBack 在加速界面显示并初始化后调用。
    /// </summary>
    public static class QuickSkipUi
    {
        /// <summary>
        /// Read again on every use, so each call reaches whatever the single speed-up window
        /// instance is at that moment.
        /// </summary>
        private static GuiWndSpeedUp _speedUpWnd
        {
            get { return SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance; }
        }

        /// <summary>
        /// 建筑建造/升级加速
        /// </summary>
        public static void OpenBuildingSpeedUpWin(BaseBuildingModel info, Action _closeCallBack, Action _openCallBack = null)
        {
            // A null model opens nothing, and neither callback is ever run.
            if (info == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                // The close callback is handed to the window, which calls it on close. The open
                // callback runs here, right after initialisation.
                _speedUpWnd.InitBuildingSpeedWnd(SpeedWinType.BuildingSpeed, info, _closeCallBack);
                if (_openCallBack != null)
                    _openCallBack();
            });
        }

        /// <summary>
        /// 兵营征兵、医院治疗加速
        /// </summary>
        public static void OpenSoliderSpeedUpWin(ArmyBuildingModel info, SpeedWinType _winType, Action _openCallBack)
        {
            if (info == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                // Unlike the other speed-up types, no close callback is passed, so the caller
                // cannot learn when this window closes.
                _speedUpWnd.InitSoliderSpeedWnd(_winType, info);
                if (_openCallBack != null)
                    _openCallBack();
            });
        }

        /// <summary>
        /// 科技研究加速
        /// </summary>
        public static void OpenScienceSpeedUpWin(ScienceItemModel info, Action _closeCallBack = null, Action _openCallBack = null)
        {
            if (info == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                _speedUpWnd.InitScienceSpeedWnd(SpeedWinType.ScienceSpeed, info, _closeCallBack);
                if (_openCallBack != null)
                    _openCallBack();
            });
        }

        /// <summary>
        /// 机关术（兵器工厂）升级加速
        /// </summary>
        public static void OpenApparatusSpeedUpWin(ApparatusItemModel info, Action _closeCallBack)
        {
            if (info == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                // There is no open callback for this type; only the close callback reaches the
                // window.
                _speedUpWnd.InitApparatusSpeedWnd(SpeedWinType.ApparatusSpeed, info, _closeCallBack);
            });
        }

        /// <summary>
        /// 占星术研究加速
        /// </summary>
        public static void OpenAstrologySpeedUpWin(AstrologyItemModel info, Action _closeCallBack, Action _openCallBack)
        {
            if (info == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                _speedUpWnd.InitAstrologySpeedWnd(SpeedWinType.AtrologySpeed, info, _closeCallBack);
                if (_openCallBack != null)
                    _openCallBack();
            });
        }

        /// <summary>
        /// 城墙耐久恢复加速
        /// </summary>
        public static void OpenWallSpeedUpWin(WallBuidlingModel info, Action _closeCallBack, Action _openCallBack)
        {
            if (info == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                _speedUpWnd.InitWallSpeedWnd(SpeedWinType.WallRecoverSpeed, info, _closeCallBack);
                if (_openCallBack != null)
                    _openCallBack();
            });
        }

        /// <summary>
        /// 公会发布任务加速
        /// </summary>
        public static void OpenPubTaskSpeedUpWin(PubTask _task, Action _closeCallBack, Action _openCallBack)
        {
            if (_task == null)
                return;
            _speedUpWnd.showWnd(() =>
            {
                _speedUpWnd.InitPubTaskSpeedWnd(SpeedWinType.PubTaskSpeed, _task, _closeCallBack);
                if (_openCallBack != null)
                    _openCallBack();
            });
        }

        /// <summary>
        /// 打开建筑列表并选中 uid 对应的建筑（前置建筑等级不够时跳转）
        /// </summary>
        public static void OpenBulidingList(long _uid)
        {
            // The uid is passed through unchecked; the building-list window decides what to do
            // with an unknown uid.
            SLGBasicUIWnd<GuiWndBuildingList, GuiMonoBuildingList>.instance.OpenWnd(_uid);
        }

        /// <summary>
        /// 打开某座建筑的升级界面
        /// </summary>
        public static void OpenBulidingUpLevel(BaseBuildingModel _info)
        {
            if (_info == null)
                return;
            SLGBasicUIWnd<GUIWndBuildingUpLevel, GUIMonoBuildingUpLevel>.instance.OpenWnd(_info);
        }

        /// <summary>
        /// 打开兵营（征兵）或医院（治疗）界面
        /// </summary>
        public static void OpenSoliderListWnd(long _uid)
        {
            // An unknown uid returns without opening any window.
            BaseBuildingModel _t_info = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_uid);
            if (_t_info == null)
                return;
            // Both barracks types share the soldier window. Hospital opens its own window, and any
            // other building type opens nothing.
            switch (_t_info.RefData.BuildingType)
            {
                case EnumBuildingType.Barracks:
                case EnumBuildingType.MagicBarracks:
                    SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance.OpenWnd(_uid);
                    break;
                case EnumBuildingType.Hospital:
                    SLGBasicUIWnd<GUIWndHospital, GUIMonoHospital>.instance.OpenWnd(_uid);
                    break;
            }
        }
    }
}
