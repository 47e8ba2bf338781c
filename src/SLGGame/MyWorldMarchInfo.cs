/*
 * Converts one server march message into positions, a speed and, by stage, either a travel time or
 * gathering limits; the gathering branch reads the team's TotalWeight from BattleTeamMgr, so that
 * team's totals should already be refreshed.
 */
using UnityEngine.UI;
using SLGGame.RefData;
using GC2GS;
using Google.Protobuf;
using System;
using System.Globalization;
using UnityEngine;

namespace SLGGame
{
    public class MyWorldMarchInfo
    {
        public GC2GS.GC2GS_MyWorldMarchInfo SeverMarchInfo;
        public Vector2 SeverCityPos;
        public Vector2 SeverTargetPos;
        public Vector2 SeverStageChgPos;
        public float Speed;
        public float TotalTime;
        public float GatherSpeed;   //采集速度
        public float GatherWeight; //采集队伍负重上限


        public void SetMyWorldMarchInfo(GC2GS_MyWorldMarchInfo _info)
        {
            SeverMarchInfo = _info;
            SeverCityPos = new Vector2(_info.getCityX(), _info.getCityY());
            SeverTargetPos = new Vector2(_info.getTargetX(), _info.getTargetY());
            SeverStageChgPos = new Vector2(_info.getStageStartX(), _info.getStageStartY());

            // Server speed is scaled down by 1000, e.g. 2500 becomes 2.5; a distance of 10 then
            // gives TotalTime 4.
            Speed = _info.getStageSpeed() / 1000f;

            switch ((MarchingStatus)_info.getStageType())
            {
                case MarchingStatus.Marching:  //出征中
                    // Time for the current stage runs from the stage start point to the target;
                    // when returning it runs to the city instead.
                    TotalTime = (SeverStageChgPos - SeverTargetPos).magnitude / Speed;
                    break;

                case MarchingStatus.BackCity:  //返回城市
                    TotalTime = (SeverStageChgPos - SeverCityPos).magnitude / Speed;
                    break;

                case MarchingStatus.Collection:  //采集
                    BattleTeamInfo teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(SeverMarchInfo.getTeamId());
                    // Extra data is read as "speed;weight" in invariant culture; fewer than two
                    // parts leaves both gather fields unchanged, and TotalTime is not reset here.
                    // For "3.5;1200" with team weight 800, GatherWeight becomes 800.
                    string[] exStr = SeverMarchInfo.getExtraData2().Split(';');
                    if (exStr.Length >= 2)
                    {
                        GatherSpeed = float.Parse(exStr[0], CultureInfo.InvariantCulture);
                        GatherWeight = Math.Min(teamInfo.TotalWeight, float.Parse(exStr[1], CultureInfo.InvariantCulture));
                    }
                    break;

                default:
                    TotalTime = 0;
                    break;
            }
        }
    }

}
