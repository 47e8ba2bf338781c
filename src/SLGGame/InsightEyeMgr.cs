/*
 * Tracks the player's outgoing scouting operations and the ones aimed at the player, and drives
 * the scouting UI flow. Two dictionaries keyed by operation id are rebuilt from a full snapshot
 * response, then changed one entry at a time by update pushes. Each change is broadcast through
 * SlgMsgSend so views can refresh. Requests go out through WCGGSClientListener. Choosing a target
 * stores its coordinate so the matching response can be recognised, and speed-ups pass through
 * VIP-limit and item-stock checks in confirm dialogs. Capacity and level come from the city's
 * InsightEye building.
 */
using System.Collections.Generic;
using GC2GS.p031_SpyOp;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class InsightEyeMgr : Singleton<InsightEyeMgr>
    {
        /// <summary>
        /// Outgoing scouting operations, keyed by operation id; update pushes keep an entry only
        /// while its operation is unfinished.
        /// </summary>
        public Dictionary<long, SpyOnInfo> SpyInfoList;

        /// <summary>
        /// Scouting operations aimed at the player, keyed by id; update pushes drop an entry once
        /// its remaining time reaches zero.
        /// </summary>
        public Dictionary<long, SpiedOnInfo> SpiedInfoList;

        /// <summary>
        /// Coordinate of the last target sent by ReqSpyTarget; RecSpyTarget ignores responses for
        /// any other coordinate.
        /// </summary>
        private Vector2 selectVec;

        public InsightEyeMgr()
        {
            SpyInfoList = new Dictionary<long, SpyOnInfo>();
            SpiedInfoList = new Dictionary<long, SpiedOnInfo>();
        }

        // 最大侦查数
        public int MaxSpyOnNum
        {
            // Looks up the scout capacity row for the building's current upgrade. A building at
            // level 0 or below uses its level-1 row, so it still reports level-1 capacity. Returns
            // 0 when the city has no such building.
            get
            {
                var buildingInfo = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.InsightEye);
                if (null != buildingInfo)
                {
                    var upgradeId = 1;
                    if (buildingInfo.Level <= 0)
                        upgradeId = CityBuildModel.instance.GetBuildingUpgradeId(buildingInfo.RefData.Id, 1);
                    else
                        upgradeId = CityBuildModel.instance.GetBuildingUpgradeId(buildingInfo.RefData.Id, buildingInfo.Level);
                    return BuildingScoutTable.BuildingScoutsByKey(upgradeId).Capacity;
                }
                return 0;
            }
        }

        /// <summary>
        /// Level of the city's InsightEye building, or 0 when it is absent; RecSpyTarget compares
        /// it with the level the target requires.
        /// </summary>
        public int InsightEyeLevel
        {
            get
            {
                var buildingInfo = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.InsightEye);
                if (null != buildingInfo)
                {
                    return buildingInfo.Level;
                }
                return 0;
            }
        }

        /// <summary>
        /// Handles a speed-up in three cases. If the VIP-level limit of march speed-ups is used up,
        /// the dialog's button opens the VIP window. If item 29 is out of stock, it opens the shop
        /// purchase of MarchSpeedUpGoodId. Otherwise a confirm dialog's button sends ReqSpeedUp for
        /// this operation.
        /// </summary>
        public void OnClickSpeedUp(SpyOnInfo _info)
        {
            var vip = VipTable.VipsByKey(CharacterMgr.instance.VipLevel);
            if (vip.VipMarchSpeedUpTimes <= _info.acceleCount)
            {
                var _str = SLGLanguageSqlite.instance.GetLanguage("SpeedupMarchFail02");
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(_str, () =>
                {
                    SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.showWnd();
                }, null, true);
            }
            else
            {
                var itemNum = ItemMgr.instance.GetItemCount(29);
                var speedupMarchItem = ItemTable.ItemsByKey(29);
                if (itemNum < 1)
                {
                    string _str = SLGLanguageSqlite.instance.getLanguage("SpeedupMarchFail01",
                                                                         SLGLanguageSqlite.instance.getLanguage(
                                                                             speedupMarchItem.NameKey));
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(_str, () =>
                    {
                        var buyInfo = new GoodsInfo();
                        buyInfo.goodsId = GeneralTable.Instance.MarchSpeedUpGoodId;
                        buyInfo.SetGoods(GeneralTable.Instance.MarchSpeedUpGoodId);
                        SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance.OpenWindow(buyInfo, true);
                    }, null, true);
                }
                else
                {
                    // Speed-ups still allowed for this operation, floored at 0; with a VIP limit
                    // of 5 and 2 used, the dialog shows 3.
                    var rCount = Mathf.Max(vip.VipMarchSpeedUpTimes - _info.acceleCount, 0);
                    var _str = SLGLanguageSqlite.instance.getLanguage("ConfirmSpeedupMarch",
                                                                      SLGLanguageSqlite.instance.getLanguage(
                                                                          speedupMarchItem.NameKey),
                                                                      itemNum, rCount);
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(_str, () => //使用加速药按钮
                    {
                        ReqSpeedUp(_info.id);
                    }, null, true);
                }
            }
        }

        /// <summary>
        /// 接收侦查信息
        /// </summary>
        public void RecSpyInfo(GC2GS_031_001_SpyInfoRes _msg)
        {
            // Both dictionaries are cleared and refilled from the snapshot, so any entry not in it
            // is dropped; a repeated id keeps the last record.
            var spyInfoList = _msg.getSpyInfoList();
            var spiedInfoList = _msg.getSpiedInfoList();
            SpyInfoList.Clear();
            if (null != spyInfoList)
            {
                for (int i = 0; i < spyInfoList.Count; i++)
                {
                    var spy = new SpyOnInfo();
                    spy.SetData(spyInfoList[i]);
                    SpyInfoList[spy.id] = spy;
                }
            }

            SpiedInfoList.Clear();
            if (null != spiedInfoList)
            {
                for (int i = 0; i < spiedInfoList.Count; i++)
                {
                    var spied = new SpiedOnInfo();
                    spied.SetData(spiedInfoList[i]);
                    SpiedInfoList[spied.id] = spied;
                }
                // GET_MARCH_INVADE is sent only when the response carried a spied list, even an
                // empty one.
                SlgMsgSend.SendMsg(SlgMsgType.GET_MARCH_INVADE, null);
            }
        }

        /// <summary>
        /// 更新侦查信息
        /// </summary>
        public void UpdateSpyOnInfo(SpyInfo _info)
        {
            // An operation counts as finished once the completed value reaches the total. A new
            // unfinished id gets an empty entry first so the shared SetData path below fills it. A
            // finished one is removed instead, and is ignored if it was not tracked.
            var finished = _info.getTotalValue() <= _info.getCompletedValue();
            if (!finished && !SpyInfoList.ContainsKey(_info.getId()))
            {
                var spy = new SpyOnInfo();
                SpyInfoList[_info.getId()] = spy;
            }
            if (SpyInfoList.ContainsKey(_info.getId()))
            {
                if (finished)
                {
                    SpyInfoList.Remove(_info.getId());
                }
                else
                {
                    SpyInfoList[_info.getId()].SetData(_info);
                }
            }
            // The update event fires on every push, including ones that changed nothing.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SPYON, null);
        }

        /// <summary>
        /// 更新被侦查的情报
        /// </summary>
        public void UpdateSpiedOnInfo(SpiedInfo _info)
        {
            // Same add, refresh or remove flow as UpdateSpyOnInfo, with an entry ending when its
            // remaining time is zero or less.
            var ended = _info.getRemainingTime() <= 0;
            if (!ended && !SpiedInfoList.ContainsKey(_info.getId()))
            {
                var spied = new SpiedOnInfo();
                SpiedInfoList[_info.getId()] = spied;
            }
            if (SpiedInfoList.ContainsKey(_info.getId()))
            {
                if (ended)
                {
                    SpiedInfoList.Remove(_info.getId());
                }
                else
                {
                    SpiedInfoList[_info.getId()].SetData(_info);
                }
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SPIEDON, null);
        }

        public void RecSpyTarget(GC2GS_031_005_SelectSpyTargetRes _msg)
        {
            // A response whose coordinate differs from the last selection is ignored, so a late
            // reply to an earlier choice opens nothing.
            if (_msg.getX() == selectVec.x && _msg.getY() == selectVec.y)
            {
                // Checks run in order. First, a shielded player on that tile gets a tip naming
                // item 38. Next, a target needing a higher InsightEye level than ours gets a tip.
                // Only otherwise does the scouting window open with the server's spy time in
                // seconds and the coordinate.
                if (WorldMapResource.instance.UserDic.ContainsKey(selectVec) && _msg.getIsShieldOpen())
                {
                    var itemInfo = ItemTable.ItemsByKey(38);
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ScoutTemindTips2", SLGLanguageSqlite.instance.GetLanguage(itemInfo.NameKey)));
                }
                else if (_msg.getInsightEyeLvl() > InsightEyeLevel)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ScoutTemindTips3"));
                }
                else
                {
                    SLGBasicUIWnd<GUIWndMagicInfo, GUIMonoMagicInfo>.instance.OpenWindow(_msg.getSpySpendTimeSec(),selectVec);
                }
            }
        }
        /// <summary>
        /// 请求侦查信息
        /// </summary>
        public void ReqSpyInfo()
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_031_001_SpyInfo.make_031_001_SpyInfo());
        }
        /// <summary>
        /// 请求侦查
        /// </summary>
        public void ReqDoSpy(Vector2 _vec)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_031_002_DoSpy.make_031_002_DoSpy(_vec));
        }
        /// <summary>
        /// 请求加速
        /// </summary>
        public void ReqSpeedUp(long _id)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_031_004_SpeedUpSpy.make_031_004_SpeedUpSpy(_id));
        }

        public void ReqSpyTarget(Vector2 _vec)
        {
            // The coordinate is stored before sending so RecSpyTarget can match the response to
            // this request.
            this.selectVec = _vec;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_031_005_SelectSpyTarget.make_031_005_SelectSpyTarget(_vec));
        }
    }
}
