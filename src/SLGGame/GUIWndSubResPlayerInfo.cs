/*
 * Info panel for a player on a resource tile, showing name, team, collection progress and
 * remaining time, with a recall button on the local player's own tile. RefreshInfo stores a
 * snapshot, and while the panel is shown the count is then advanced locally on every TimerInSecond
 * message without new data. Recall resets the main world map menu and opens the team expedition
 * window for the stored coordinate and team.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
	public class GUIWndSubResPlayerInfo:_ATALBasicUISubWnd<GUIMonoSubResPlayerInfo>
	{

		/// <summary>
		/// Snapshot from the last RefreshInfo; until then it is null, and both the tick and recall
		/// handlers return early.
		/// </summary>
		ResPlayerInfo _m_vPlayerInfo;
		WCGGuiWndSprite _m_vIcon;
		Vector2 _m_vCoordinate;
		float _m_vSpeed;
		/// <summary>
		/// The locally advanced count and remaining seconds, seeded by RefreshInfo and changed on
		/// each tick.
		/// </summary>
		float _m_vCollectNum;
		int _m_vCollectTime;

		public GUIWndSubResPlayerInfo(GUIMonoSubResPlayerInfo _wnd):base(_wnd)
		{
			
		}

		protected override void _onWndInitDone()
		{
			if(null == wnd){
				return;
			}

			if (null != wnd.imgIcon) {
				_m_vIcon = new WCGGuiWndSprite (wnd.imgIcon);
			}

			ALUGUICommon.combineBtnClick(wnd.btnRecall, OnClickRecall);
		}

		protected override void _onShowWnd()
		{
			// Registering here and unregistering in _onHideWnd pair up, so ticks only run while
			// the panel is visible.
			SlgMsgSend.RegisterMsg (SlgMsgType.TimerInSecond, UpdateResStore);

		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg (SlgMsgType.TimerInSecond, UpdateResStore);
		}

		protected override void _onReset()
		{
			if (_m_vIcon != null) {
				_m_vIcon.discardTexture ();
			}
		}

		protected override void _onDiscard()
		{
			if( null != _m_vIcon ){
				_m_vIcon.discard();
				_m_vIcon = null;
			}
			_m_vPlayerInfo = null;
		}

		/// <summary>
		/// Each tick adds collectSpeed, clamps to collectLimit and counts the remaining time down
		/// by one. For example, with limit 100, count 95 and speed 10 the count becomes 100, and
		/// later ticks stop at the equality check, so the remaining time stops changing too.
		/// </summary>
		void UpdateResStore(object _obj)
		{

			if (_m_vPlayerInfo == null || _m_vCollectNum == _m_vPlayerInfo.collectLimit)
				return;

			_m_vCollectNum += _m_vPlayerInfo.collectSpeed;
			if (_m_vCollectNum > _m_vPlayerInfo.collectLimit) {
				_m_vCollectNum = _m_vPlayerInfo.collectLimit;
			}

			ALUGUICommon.setLabelTxt (wnd.txtProgress, StringUtil.StringBuild (_m_vCollectNum, "/", _m_vPlayerInfo.collectLimit));
			ALUGUICommon.setSliderScale (wnd.sldProgress, _m_vCollectNum * 1.0f / _m_vPlayerInfo.collectLimit);

			ALUGUICommon.setLabelTxt(wnd.txtRemainTime,TimeUtil.ConvertSecondsToStringRemain(--_m_vCollectTime));
		}

		void OnClickRecall(GameObject _go)
		{
			if (_m_vPlayerInfo == null)
				return;
			
			// The main window's world map menu is reset to None before the expedition window is
			// shown and given the tile coordinate and team.
			SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType (WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.showWnd(null);
			SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitGoldMineInfo(_m_vCoordinate, _m_vPlayerInfo.team);
		}

		public void RefreshInfo(ResPlayerInfo _info, Vector2 _coordinate)
		{
			if (_info == null)
				return;

			_m_vPlayerInfo = _info;

			_m_vCollectNum = _info.collectRes;

			_m_vCoordinate = _coordinate;

			// Integer division truncates the result: limit 1000, collected 400 and speed 7 give 85
			// seconds.
			_m_vCollectTime = (_info.collectLimit - _info.collectRes) / _info.collectSpeed;

			// The recall button and team label appear only when the tile's uid matches the local
			// player's id.
			var isSelfMine = _info.uid == Singleton<CharacterMgr>.instance.PlayerId;
			ALUGUICommon.setGameObjEnable(wnd.btnRecall, isSelfMine);
			ALUGUICommon.setGameObjEnable(wnd.txtTeam, isSelfMine);

            if (_m_vIcon != null)
            {
                _m_vIcon.setTexture(_info.icon);
            }

			if (isSelfMine) {
				ALUGUICommon.setLabelTxt (wnd.txtName, StringUtil.StringBuild (DmConstant.DmColorStringGreen, _info.name, DmConstant.DmColorEnd));
				// The team is shown plus one, so team 0 reads as 1 in the TeamNum text.
				ALUGUICommon.setLabelTxt (wnd.txtTeam, StringUtil.StringBuild (DmConstant.DmColorStringGreen, SLGLanguageSqlite.instance.getLanguage("TeamNum",_info.team + 1), DmConstant.DmColorEnd));
			} else {
				ALUGUICommon.setLabelTxt (wnd.txtName, _info.name);
			}

			// These labels use the snapshot values; the tick handler later overwrites them from
			// _m_vCollectNum.
			ALUGUICommon.setLabelTxt (wnd.txtProgress, StringUtil.StringBuild (_info.collectRes, "/", _info.collectLimit));
			ALUGUICommon.setSliderScale (wnd.sldProgress, _info.collectRes * 1.0f / _info.collectLimit);

			ALUGUICommon.setLabelTxt(wnd.txtRemainTime,TimeUtil.ConvertSecondsToStringRemain(_m_vCollectTime));

		}
    }
}
