/*
 * Upgrade panel for one guild city. OpenWnd stores the city, and _refresh draws guild prosperity
 * and the city's current level, garrison and power. It then looks up the next level in
 * GrandMapCityLevelInfoTable to show that level's garrison, power and prosperity cost, or the
 * max-level state. While shown, the window redraws on city-upgrade and prosperity messages; the
 * upgrade button only sends a request with the city's sid. Each redraw swaps the stored city for
 * GuildMgr's newer copy, so the levels follow the server's answer.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会城市升级：公会繁荣度，城市现在与下一级的等级、守军数量与守军战力，升到下一级花费的繁荣度；已是最高级时显示满级。
    /// 升级向服务器请求，返回后（GUILD_UPDATE_CITY_UPGRADE）按新等级刷新。
    /// </summary>
    public class GUIWndGuildCityUpgrade : SLGBasicUIWnd<GUIWndGuildCityUpgrade, GUIMonoGuildCityUpgrade>
    {
        /// <summary>
        /// City being shown; set by OpenWnd and replaced by GuildMgr's entry with the same sid on
        /// each redraw.
        /// </summary>
        private GuildCityInfo _m_vCityInfo;

        public GUIWndGuildCityUpgrade()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoGuildCityUpgrade.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoGuildCityUpgrade.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, _onClickUpgrade);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, _onUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_PROSPERITY, _onUpdate);
            _refresh();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, _onUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_PROSPERITY, _onUpdate);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_vCityInfo = null;
        }

        /// <summary>
        /// 打开公会城市 _info 的升级界面
        /// </summary>
        public void OpenWnd(GuildCityInfo _info)
        {
            if (null == _info)
                return;
            _m_vCityInfo = _info;
            // If already open, redraw in place; otherwise the show hook draws it.
            if (isShow)
                _refresh();
            else
                showWnd();
        }

        private void _refresh()
        {
            if (null == _m_vCityInfo || null == wnd)
                return;
            GuildCityInfo _t_city = _m_vCityInfo;
            // 升级后 GuildMgr 换了新的城市数据
            GuildCityInfo _t_newer;
            // Looked up by sid; a missing or null entry keeps the old object.
            if (Singleton<GuildMgr>.instance.guildWorldCityInfoDic.TryGetValue(_t_city.sid, out _t_newer) && null != _t_newer)
                _t_city = _m_vCityInfo = _t_newer;

            ALUGUICommon.setLabelTxt(wnd.txtGuildProsperity, Singleton<GuildMgr>.instance.guildInfo.guildProsperity);
            ALUGUICommon.setLabelTxt(wnd.txtCityLevel, _t_city.level);
            ALUGUICommon.setLabelTxt(wnd.txtCityArmyNum, _t_city.refDataLevel.Army);
            ALUGUICommon.setLabelTxt(wnd.txtCityArmyPower, _t_city.refDataLevel.ArmyPower);

            // 表里没有下一级时已是最高级
            int _t_nextKey = TransitionUtil.GetGrandMapCityLevelInfoID(_t_city.refData.CityType, _t_city.level + 1);
            bool _t_isMax = true;
            for (int i = 0; i < RefData.GrandMapCityLevelInfoTable.Count && _t_isMax; i++)
                _t_isMax = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfos(i).Id != _t_nextKey;
            ALUGUICommon.setGameObjEnable(wnd.goMaxLevel, _t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.btnUpgrade, !_t_isMax);
            // Objects listed in goHideList are shown or hidden together with the upgrade button.
            if (null != wnd.goHideList)
            {
                for (int i = 0; i < wnd.goHideList.Count; i++)
                    ALUGUICommon.setGameObjEnable(wnd.goHideList[i], !_t_isMax);
            }
            if (_t_isMax)
                return;
            RefData.GrandMapCityLevelInfo _t_next = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey(_t_nextKey);
            ALUGUICommon.setLabelTxt(wnd.txtCityNextLevel, _t_city.level + 1);
            ALUGUICommon.setLabelTxt(wnd.txtCityArmyNextNum, _t_next.Army);
            ALUGUICommon.setLabelTxt(wnd.txtCityArmyNextPower, _t_next.ArmyPower);
            ALUGUICommon.setLabelTxt(wnd.txtCostProsperity, _t_next.UpgradeProsperity);
        }

        private void _onUpdate(object _obj)
        {
            _refresh();
        }

        /// <summary>
        /// 会长请求升级城市
        /// </summary>
        private void _onClickUpgrade(GameObject _go)
        {
            if (null == _m_vCityInfo)
                return;
            // Nothing changes locally; the redraw waits for GUILD_UPDATE_CITY_UPGRADE.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_010_049_GuildCityLevelUp.make_010_049_GuildCityLevelUp(_m_vCityInfo.sid));
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
