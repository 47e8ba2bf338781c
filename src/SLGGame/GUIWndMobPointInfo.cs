/*
 * Fills a map-point panel with a monster's level, name, remaining-strength percentage, slider and
 * refresh countdown. SetPointInfo looks the monster up by position, giving a simulated monster
 * priority. Only when a monster is found does it subscribe to UPDATE_MONSTER_REFRESH_TIME and fill
 * the HP and timer fields. RefreshMonsterTime updates the countdown when that message arrives, and
 * _onDiscard unsubscribes it.
 */
using GarvaFen;

using UnityEngine;

namespace SLGGame
{
	public class GUIWndMobPointInfo : _ATALBasicUISubWnd<GUIMonoMobPointInfo>
	{
		public GUIWndMobPointInfo(GUIMonoMobPointInfo _wnd)
			: base(_wnd)
		{
		}


		#region override
		protected override void _onWndInitDone()
		{
			if (null == wnd){return;}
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
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MONSTER_REFRESH_TIME, RefreshMonsterTime);
        }
		#endregion

		#region UIWndEvent
		/// <summary>
		/// Ignores the message payload and reads the current refresh time from WorldMapMgr.
		/// </summary>
		private void RefreshMonsterTime(object _obj)
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(WorldMapMgr.instance.MonsterRefreshTime));
		}
        public void RefreshMonsterHP(MonsterInfo _info)
        {
            // The share is RemainNum / QueueNum, or 0 when QueueNum is 0; 3 of 4 gives 0.75, shown
            // as "75%".
            float remainShare = (_info.MonsterRef.QueueNum == 0) ? 0 : (_info.RemainNum / (float)_info.MonsterRef.QueueNum);
            ALUGUICommon.setLabelTxt(wnd.txtHp, StringUtil.StringBuild(remainShare * 100, "%"));
            if (wnd.sldHpProgress != null)
            {
                wnd.sldHpProgress.value = remainShare;
            }
        }

        public void SetPointInfo(int _lv, string _name, UnityEngine.Vector2 _pos)
        {
            ALUGUICommon.setLabelTxt(wnd.lblLv, _lv.ToString());
            ALUGUICommon.setLabelTxt(wnd.lblName, SLGLanguageSqlite.instance.GetLanguage(_name));
            MonsterInfo info = null;
             var show = WorldMapResource.instance.showSimulateMonster() && WorldMapResource.instance.simulateMonsterVec == _pos;
            if (show)
            {
                info = WorldMapResource.instance.simulateMonster;
            }
            else
            {
                // TryGetValue leaves info null when nothing is there, so only level and name are
                // updated.
                WorldMapResource.instance.MonsterDic.TryGetValue(_pos, out info);
            }
            if (info != null)
            {
                // The timer subscription is made only for a found monster; _onDiscard removes it.
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MONSTER_REFRESH_TIME, RefreshMonsterTime);

                float remainShare = (info.MonsterRef.QueueNum == 0) ? 0 : (info.RemainNum / (float)info.MonsterRef.QueueNum);
                ALUGUICommon.setLabelTxt(wnd.txtHp, StringUtil.StringBuild(remainShare*100, "%"));
                if (wnd.sldHpProgress != null)
                {
                    wnd.sldHpProgress.value = remainShare;
                }
                ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(WorldMapMgr.instance.MonsterRefreshTime));
            }
        }

		#endregion
	}
}
