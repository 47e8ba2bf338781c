/*
 * A world-map marker for one city grid. It shows a flag with the team count and a state icon based
 * on city state and grid owner, marks the grid if one of the player's own marches defends it, and
 * places itself on the UI canvas over a world point. RefreshGridInfo stores the icon state through
 * SetFlag, and RefreshAnim(bool) later picks the animation for that state, so the refresh should
 * come first. The grid graphic is shrunk to scale 0 on each refresh and grown to 1 only in Battle
 * state, which GetIsShowGrid reports.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;

namespace SLGGame
{
	public class GUIWndWorldMapGrid : _ATALBasicUISubWnd<GUIMonoWorldMapGrid>
	{
        /// <summary>
        /// True only if the last RefreshGridInfo saw Battle state.
        /// </summary>
        private bool _m_vShowGrid;

        /// <summary>
        /// Holds the BattleTeamIcons value, cast to int, last passed to SetFlag; RefreshAnim(bool)
        /// finds no animation for other values.
        /// </summary>
        private int _m_vState;     //0:空闲, 1:自己公会, 2:无自己公会

        private List<Color> _m_aColors;

		public GUIWndWorldMapGrid(GUIMonoWorldMapGrid _wnd)
		:base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
            // Filled with white, blue, red and green, in that order.
            _m_aColors = new List<Color>();
            _m_aColors.Add(new Color(1, 1, 1));
            _m_aColors.Add(new Color(0, 0, 1));
            _m_aColors.Add(new Color(1, 0, 0));
            _m_aColors.Add(new Color(0, 1, 0));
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
		}

        // 设置旗帜信息 0:不显示旗帜 num:显示旗帜数量
        private void SetFlag(int _num, int _state = 0)
        {
            // Each icon matches one state; a value outside 0–2 hides all three.
            ALUGUICommon.setGameObjEnable(wnd.goNormal, _state == 0);
            ALUGUICommon.setGameObjEnable(wnd.goGuild, _state == 1);
            ALUGUICommon.setGameObjEnable(wnd.goEnemy, _state == 2);
            _m_vState = _state;
            // A count of 0 hides the flag; the number label is still set.
            ALUGUICommon.setGameObjEnable(wnd.goFlag, _num == 0 ? false : true);
            ALUGUICommon.setLabelTxt(wnd.txtNum, _num);
        }

        public void RefreshGridInfo(WorldCityInfo _worldCityInfo, int _grid)
        {
            // _grid is 1-based, so it may equal Count but not exceed it.
            if (_worldCityInfo == null || _worldCityInfo.gridInfoList == null
                || _worldCityInfo.gridInfoList.Count < _grid)
            {
                // On bad input it logs an error and hides the marker instead of indexing the list.
                UnityEngine.Debug.LogError("设置大地图格子信息出错！");
                hideWnd();
                return;
            }
            // Resets to hidden on each refresh; only the Battle case scales it back to 1.
            ALUGUICommon.setUIObjScale(wnd.goGrid, 0);
            _m_vShowGrid = false;
            WorldCityGridInfo info = _worldCityInfo.gridInfoList[_grid-1];
			switch (_worldCityInfo.state)
            {
                case WorldCityState.Normal:
                    SetFlag(info.playerTeamListNum, (int)BattleTeamIcons.Normal);
					break;

                case WorldCityState.Battle:
                    ALUGUICommon.setUIObjScale(wnd.goGrid, 1);
                    _m_vShowGrid = true;
                    // A grid whose ownGuildId is 0 gets no flag and the normal icon.
                    if (info.ownGuildId == 0)
                    {
                        SetFlag(0, (int)BattleTeamIcons.Normal);
					}else
					{
                        // Matching the player's guild id selects the guild icon; any other owner
                        // selects the enemy icon.
                        if (info.ownGuildId == Singleton<CharacterMgr>.instance.GuildId)
						{
                            SetFlag(info.playerTeamListNum, (int)BattleTeamIcons.Guild);
						}else
						{
                            SetFlag(info.playerTeamListNum, (int)BattleTeamIcons.Enemy);
						}
					}
					break;

                case WorldCityState.Safe: //安全保护期
                    SetFlag(info.playerTeamListNum, (int)BattleTeamIcons.Safe);
					break;
                // Close and Truce fall through to the same flagless normal display.
                case WorldCityState.Close:    // 关闭状态
                case WorldCityState.Truce: //免战期
                    SetFlag(0, (int)BattleTeamIcons.Normal);
					break;
				default:
					break;
			}
            // 获取我的队列中目标城池索引
            ALUGUICommon.setGameObjEnable(wnd.goSelfFlag, false);
            // These guild and enemy flags test the city-wide ownGuildId, not the grid's. Both need
            // teams present and the player in a guild, so a guildless player sees neither.
            ALUGUICommon.setGameObjEnable(wnd.goGuildFlag, info.playerTeamListNum > 0 && Singleton<CharacterMgr>.instance.GuildId != 0 && _worldCityInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId);
            ALUGUICommon.setGameObjEnable(wnd.goEnemyFlag, info.playerTeamListNum > 0 && Singleton<CharacterMgr>.instance.GuildId != 0 && _worldCityInfo.ownGuildId != Singleton<CharacterMgr>.instance.GuildId);
            // Scans the player's marches for one defending this exact city and grid.
            List<MyWorldMarchInfo> lMyInfo = Singleton<BattleTeamMgr>.instance.GetGetMyMarchList();
            if (lMyInfo != null)
            {
                for (int i = 0; i < lMyInfo.Count; i++)
                {
                    MyWorldMarchInfo data = lMyInfo[i];
                    if (data != null)
                    {
                        GC2GS_MyWorldMarchInfo res = data.SeverMarchInfo;
                        if (res != null)
                        {
                            BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(res.getTeamId());
                            // 守卫城池
                            if (battleTeamInfo.MarchingStatu == MarchingStatus.DefendCity)
                            {
                                // The target id holds the city and grid together; 1203 gives city
                                // 12 (1203 × 0.01 truncated) and grid 3 (1203 % 100).
                                int cityId = (int)(res.getTargetId() * 0.01f);
                                int gridId = (int)(res.getTargetId() % 100);
                                if (cityId == _worldCityInfo.refData.Id && gridId == _grid)
                                {
                                    ALUGUICommon.setGameObjEnable(wnd.goSelfFlag, true);
                                    // One matching march is enough to show the self flag.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // 定位攻防信息坐标
        public void SetPosition(Vector3 _position)
        {
            Vector2 aPos = new Vector2();
            // Projects the world point to the screen through the control camera, then into the
            // full canvas rect through the UI camera; the marker stays put if that step fails.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(Singleton<WCGGame>.instance.mainCamera.fullCanvas.transform as RectTransform, WCGCameraController.instance.controlCamera.WorldToScreenPoint(_position),
                Singleton<WCGGame>.instance.mainCamera.uiCamera, out aPos))
            {
                // The z value is fixed at 4 whatever the source position.
                ALUGUICommon.setUIPos(wnd.gameObject, new Vector3(aPos.x, aPos.y, 4f));
            }
        }

        // 刷新动画
        private void RefreshAnim(Animation _anim, bool _play)
        {
            if (_anim == null)
            {
                return;
            }
            if (_play)
            {
                _anim.Play();
            }else
            {
                // Rewinding the WorldCityGrid clip to time 0 and sampling it leaves the first
                // frame shown after stopping.
                _anim["WorldCityGrid"].time = 0;
                _anim.Sample();
                _anim.Stop();
            }
        }

        // 刷新动画
        public void RefreshAnim(bool _play)
        {
            Animation anim = null;
            // States without a matching animation leave anim null, and the helper then does
            // nothing.
            if (_m_vState == (int)BattleTeamIcons.Normal)
            {
                anim = wnd.aniNormal;
            }
            else if (_m_vState == (int)BattleTeamIcons.Guild)
            {
                anim = wnd.aniGuild;
            }
            else if(_m_vState == (int)BattleTeamIcons.Enemy)
            {
                anim = wnd.aniEnemy;
            }
            RefreshAnim(anim, _play);
        }

        /// <summary>
        /// Reports whether the last refresh showed the grid, meaning the city was in Battle state.
        /// </summary>
        public bool GetIsShowGrid()
        {
            return _m_vShowGrid;
        }
	}
}
