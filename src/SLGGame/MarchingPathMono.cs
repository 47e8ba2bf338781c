/*
 * Draws one march on the map: a line renderer from start to end and one ship that moves along it,
 * timed against the server's stage start. InitInfo picks the line by owner (self, same guild,
 * other), turns server grid coordinates into screen positions, derives the stage time and a screen
 * speed, puts the ship where the elapsed time says it should be, and subscribes to four march
 * messages. Update scrolls the line texture, moves the ship until the stage time is used up and
 * raises a fight effect near the target. StageChange, SpeedChange and the delete handlers adjust
 * or end the march; Recycle unsubscribes all four handlers and hands the object back to the path
 * cache. InitSimulateInfo and SimulateMarch set up the same state with local time and no
 * subscriptions.
 */
using GarvaFen;
using DG.Tweening;
using SLGGame.RefData;
using System;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class MarchingPathMono : MonoBehaviour
    {
        /// <summary>
        /// 行军路线
        /// </summary>
        public LineRenderer SelfLine;
        /// <summary>
        /// Same-guild marches use GuildLine and all other players' marches use EnemyLine; the init
        /// methods leave only the chosen line active.
        /// </summary>
        public LineRenderer GuildLine;
        public LineRenderer EnemyLine;

        /// <summary>
        /// 战斗战船
        /// </summary>
        public MarchingAirShipMono AttackShip;
        /// <summary>
        /// 战斗攻城车
        /// </summary>
        public MarchingAirShipMono CrusadeTeam;
        /// <summary>
        /// 采集空船
        /// </summary>
        public MarchingAirShipMono EmptyCollect;
        /// <summary>
        /// 采集满船
        /// </summary>
        public MarchingAirShipMono FullCollect;
        /// <summary>
        /// 战败船
        /// </summary>
        public MarchingAirShipMono LostTeam;

        /// <summary>
        /// Owner category chosen at init; it is passed on to the ship and never changes afterwards.
        /// </summary>
        private MarchingPathType _m_CurMarchingPathType;
        /// <summary>
        /// Set only in InitInfo, so it keeps the stage the march had when it was created;
        /// StageChange turns the ship around only when this was Marching.
        /// </summary>
        private int _m_OldMarchStatus = 0;
        private LineRenderer _m_CurLine;
        // 行军队伍的信息
        private MarchInfo _m_MarchInfo;
        // 占领城池的位置
        private Vector2 _m_SeverCityPos;
        // 阶段改变的位置
        private Vector2 _m_SeverStageChgPos;
        //目标位置
        private Vector2 _m_SeverTargetPos;
        // 实际显示的城池位置
        private Vector2 _m_RealCityPos;
        // 实际显示的目标位置
        private Vector2 _m_RealTargetPos;
        // 实际阶段改变的位置
        private Vector2 _m_RealStageChgPos;
        // 实际需要行军到的位置 
        private Vector2 _m_ClientEndPos;
        // 是否已经创建出来
        private bool _m_IsAlreadyShow = true;

        /// <summary>
        /// Texture scroll factor read in Update; derived from stage speed divided by
        /// MarchInitialSpeed, clamped to 1..32 before conversion.
        /// </summary>
        private float _m_MaterialSpeed;

        private float _totalTime; //行军预计时间（秒为单位）
        private DateTime _m_SeverMarchingStarTime; //服务器收到的行军开始时间


        // 表现用的Material
        private Material material;
        /// <summary>
        /// Accumulated texture offset; only ever decreases and is never reset, even across
        /// recycling.
        /// </summary>
        private float m_offset;
        private Vector3 directionNor; //行军路线归一化方向
        /// <summary>
        /// Screen units per second, chosen so the ship covers the on-screen distance in _totalTime
        /// seconds.
        /// </summary>
        private float clientSpeed;
        public Vector3 DirectionNor { get { return directionNor; } }


        public MarchInfo MarchPathInfo
        {
            get { return _m_MarchInfo; }
        }

        private MarchingAirShipMono _m_CurShowShip;
        public MarchingAirShipMono _CurShowShip { get { return _m_CurShowShip; } }

        /// <summary>
        /// Sets up every field Update reads (material, ship, direction, speed, times), so it has to
        /// run before the path is expected to move.
        /// </summary>
        public void InitInfo(MarchInfo _info)
        {
            _m_MarchInfo = _info;

            _m_OldMarchStatus = _m_MarchInfo.stageType;
            SelfLine.gameObject.SetActive(false);
            GuildLine.gameObject.SetActive(false);
            EnemyLine.gameObject.SetActive(false);

            // A march is the player's own when its uid equals the logged-in player id.
            if (_info.uid == CharacterMgr.instance.PlayerId)
            {
                //自己部队
                _m_CurMarchingPathType = MarchingPathType.Self;
                _m_CurLine = SelfLine;
                SelfLine.gameObject.SetActive(true);
            }
            else
            {
                //别人部队、判定是否是同一公会
                bool isGuild = CharacterMgr.instance.GuildId != 0 && CharacterMgr.instance.GuildId == _info.guildID;
                _m_CurMarchingPathType = isGuild ? MarchingPathType.Guild : MarchingPathType.Enemy;
                _m_CurLine = isGuild ? GuildLine : EnemyLine;

                GuildLine.gameObject.SetActive(isGuild);
                EnemyLine.gameObject.SetActive(!isGuild);
            }

            // Renderer.materials hands back this renderer's own material instances, so scrolling
            // the offset here does not touch other lines.
            material = _m_CurLine.materials[0];
            // Scale (1,1) draws the texture in the forward direction; the BackCity turnaround
            // flips it to (-1,1).
            material.mainTextureScale = new Vector2(1, 1);

            _m_SeverCityPos = new Vector2(_info.cityX, _info.cityY);
            _m_SeverTargetPos = new Vector2(_info.targetX, _info.targetY);
            _m_SeverStageChgPos =   new Vector2(_info.stageStartX, _info.stageStartY);
     
            //转换到Client上的坐标
            _m_RealStageChgPos = WorldMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverStageChgPos);
            // The stage change point is where the current stage began on the server, which can lie
            // partway along the route.
            _m_RealCityPos = WorldMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverCityPos);
            _m_RealTargetPos = WorldMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverTargetPos);

            //实际行军起点根据队列状态判定
            var clientStartPos = _info.stageType == (int)MarchingStatus.Marching ? _m_RealCityPos : _m_RealTargetPos;
            //实际行军终点根据队列状态判定（都得使用程序逻辑阶段，但做表现的时候使用真实位置坐标）
            _m_ClientEndPos = _info.stageType == (int)MarchingStatus.Marching ? _m_RealTargetPos : _m_RealCityPos;

        


            // Elapsed time is measured from the server's stage start, not from when this object
            // was created.
            _m_SeverMarchingStarTime = TimeUtil.GetDataTime(_info.stageStartTm);
            float pastTime =    (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), _m_SeverMarchingStarTime);  //已经过时时间
            pastTime = Mathf.Max(0, pastTime);                                                                                      //不能小于0，因为可能客户端时间比服务器慢导致是负时间
            pastTime = Mathf.Ceil(pastTime);                                                                                        //使用CEIL，表现的时候进度比实际慢


            //阶段时间
            _totalTime = _info.stageType == (int)MarchingStatus.Marching ? (_m_SeverStageChgPos - _m_SeverTargetPos).magnitude /
                _info.stageSpeed : (_m_SeverStageChgPos - _m_SeverCityPos).magnitude / _info.stageSpeed;

            //使用FLOOR，表现的时候进度比实际快  //如果阶段时间等于0会除出NaN，暂时修改为1
            _totalTime = Mathf.Floor(_totalTime);

             //实际行军方向
             directionNor = (_m_ClientEndPos - clientStartPos).normalized;

            //客户端根据服务器时间当前应该出现的位置
            ////客户端使用实际间距/严谨时间    服务器使用程序间距/实际时间
            this.clientSpeed = _totalTime == 0 ? 1 : (_m_ClientEndPos - this._m_RealStageChgPos).magnitude / _totalTime;

            //客户端
            _m_MaterialSpeed = TransitionUtil.GetMarchingSpeedUp((int)Mathf.Clamp(_m_MarchInfo.stageSpeed / GeneralTable.Instance.MarchInitialSpeed, 1, 32));


            //生成的位置
            this.transform.localPosition = clientStartPos;

            //根据队伍状态做对应的船只
            DisposeDifferentShip(_m_MarchInfo.marchType, _m_MarchInfo.stageType, (MarchFightResultEnum)_m_MarchInfo.fightResult);

            //客户端显示位置
            Vector2 runPath = pastTime * clientSpeed * directionNor;
            // Ship starts at the stage change point plus elapsed time × speed along the path.
            // _totalTime is the server distance for this stage over stageSpeed, floored, and
            // clientSpeed is the screen distance from stage change point to end over it. Example:
            // screen stage start (0,0), end (100,0), _totalTime 10 → clientSpeed 10; 3 s elapsed →
            // ship at (30,0,-10).
            _m_CurShowShip.transform.position = new Vector3(runPath.x + _m_RealStageChgPos.x, runPath.y + _m_RealStageChgPos.y, -10);

            //由于有时候看着时间是到了，但客户端计算的位置并不是目标位置，因为服务器和客户端的行军速度不统一，客户端需要等于服务器的行军速度
            //为了处理显示结果，客户端需要记录服务器时间，在Update里直接让航船时间等于服务器时间，即使速度没有赶上
            //目前先处理为差值修正，移动的航船如果出现线外马上投射回线上方块，若要平滑切换后续再进行
            float xDistance = clientStartPos.x - _m_ClientEndPos.x;
            // The vector runs from end to start, which is fine because the projection below uses
            // it in both factors and in the result.
            float yDistance = clientStartPos.y - _m_ClientEndPos.y;
            // Projects the ship onto the start-end line. lineFraction is the fraction along the line, so 0
            // is the start and 1 is the end.
            float lineFraction = ((_m_CurShowShip.transform.position.x - clientStartPos.x) * xDistance + (_m_CurShowShip.transform.position.y - clientStartPos.y) * yDistance);
            // Dividing by the squared length yields the closest point on the line. Example: start
            // (0,0), end (10,0), ship (4,1): xDistance −10, lineFraction (4×−10)/100 = −0.4, x = 0
            // + (−0.4×−10) = 4, y = 0 → ship snapped to (4,0).
            lineFraction /= ((xDistance * xDistance) + (yDistance * yDistance));
            float x = clientStartPos.x + (lineFraction * xDistance);
            float y = clientStartPos.y + (lineFraction * yDistance);
            _m_CurShowShip.transform.position = new Vector3(x, y, -10);
            _m_CurShowShip.InitInfo(clientStartPos, _m_CurMarchingPathType, this);

            // The end point is given as an offset from clientStartPos, matching the path object
            // having been placed at that start point.
            _m_CurLine.SetPosition(1, _m_ClientEndPos - clientStartPos);

            //攻打野怪/攻打别人主城 战报查看期间禁止显示战斗特效
            if (_m_MarchInfo.stageType == (int)MarchingStatus.Marching)
            {
                // Monster and other-castle attacks hold the fight effect until Update brings the
                // ship within 0.2 of the end; other types mark it as shown so none is sent.
                // Outside Marching the flag keeps its current value.
                if (_m_MarchInfo.marchType == (int)MarchTypeEnum.Monster ||
                    _m_MarchInfo.marchType == (int)MarchTypeEnum.OtherCastles)
                {
                    _m_IsAlreadyShow = false;
                }
                else
                {
                    _m_IsAlreadyShow = true;
                }
            }

            // Handlers for change, speed and single delete ignore messages for other uid/teamId
            // pairs; the delete-all handler does not filter. Recycle removes all four.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, StageChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_SPEEDCHG, SpeedChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_DELETE, MarchDelete);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_DELETEALL, MarchDeleteALL);
        }

        /// <summary>
        /// 处理不同行军船template
        /// </summary>
        /// <param name="_marchType"></param>
        /// <param name="_stageType"></param>
        /// <param name="_fightResult"></param>
        private void DisposeDifferentShip(int _marchType, int _stageType, MarchFightResultEnum _fightResult)
        {
            // All five ships are hidden first so exactly one ends up active and stored in
            // _m_CurShowShip. Attack types show AttackShip, or LostTeam on a failed return;
            // OtherCity always shows CrusadeTeam; collection types show the empty ship outbound or
            // after a failure and the full ship otherwise; unknown types show AttackShip.
            var marchingStatus = (MarchingStatus)_stageType;

            AttackShip.gameObject.SetActive(false);
            CrusadeTeam.gameObject.SetActive(false);
            FullCollect.gameObject.SetActive(false);
            EmptyCollect.gameObject.SetActive(false);
            LostTeam.gameObject.SetActive(false);

            switch ((MarchTypeEnum)_marchType)
            {
                case MarchTypeEnum.Garrison:        //驻扎已有英雄状态
                case MarchTypeEnum.Monster:         //攻打野怪
                case MarchTypeEnum.OtherCastles:    //攻打玩家城市
                case MarchTypeEnum.GarrisonCity:    //守城
                    {
                        // Outbound marches ignore the fight result; it only matters once the stage
                        // has moved on from Marching.
                        if (marchingStatus == MarchingStatus.Marching)
                        {
                            AttackShip.gameObject.SetActive(true);
                            _m_CurShowShip = AttackShip;
                        }
                        else
                        {
                            if (_fightResult == MarchFightResultEnum.Fail)
                            {
                                LostTeam.gameObject.SetActive(true);
                                _m_CurShowShip = LostTeam;
                            }
                            else
                            {
                                AttackShip.gameObject.SetActive(true);
                                _m_CurShowShip = AttackShip;
                            }
                        }
                    }
                    break;
                case MarchTypeEnum.OtherCity:   // 攻城车  
                    {
                        CrusadeTeam.gameObject.SetActive(true);
                        _m_CurShowShip = CrusadeTeam;
                    }
                    break;
                case MarchTypeEnum.Collection:
                case MarchTypeEnum.WorldGoldMineCollection:  //金矿采集
                    {
                        if (marchingStatus == MarchingStatus.Marching)
                        {
                            //去程空船
                            EmptyCollect.gameObject.SetActive(true);
                            _m_CurShowShip = EmptyCollect;
                        }
                        else
                        {
                            if (_fightResult == MarchFightResultEnum.Fail)
                            {
                                //回程空船
                                EmptyCollect.gameObject.SetActive(true);
                                _m_CurShowShip = EmptyCollect;
                            }
                            else
                            {
                                //回程满船
                                FullCollect.gameObject.SetActive(true);
                                _m_CurShowShip = FullCollect;
                            }



                        }
                        break;
                    }


                default:
                    {
                        AttackShip.gameObject.SetActive(true);
                        _m_CurShowShip = AttackShip;
                    }
                    break;
            }
        }

        //速度改变
        private void SpeedChange(object _objs)
        {
            var info = (SlgMsgSpeedChange)_objs;
            // Only the march with the same player and team is adjusted.
            if (info.playerID != _m_MarchInfo.uid
                || info.teamID != _m_MarchInfo.teamId) return;

            // Only the stored info gets the new stage point; the ship keeps moving from where it
            // is.
            this._m_MarchInfo.stageStartX = info.stageX;
            this._m_MarchInfo.stageStartY = info.stageY;
            // Ratio of old to new speed scales both speed and time. Example: old 20, new 10 →
            // ratio 2, clientSpeed halves and _totalTime doubles.
            float ratio = this._m_MarchInfo.stageSpeed / info.speed;//修改前Marching速度 / 修改后Marching速度 
            clientSpeed = clientSpeed / ratio;
            // Uses the new speed, since stageSpeed is still the old value at this point.
            this._m_MaterialSpeed = TransitionUtil.GetMarchingSpeedUp((int)Mathf.Clamp(info.speed / GeneralTable.Instance.MarchInitialSpeed, 1, 32));

            this._totalTime = (this._totalTime) * ratio;
            // Timing restarts from now, so Update compares the scaled _totalTime against time
            // since this message.
            this._m_SeverMarchingStarTime = TimeUtil.GetCurrentTimeByClient();
            // Written last because the ratio above needs the old speed.
            this._m_MarchInfo.stageSpeed = info.speed; //重置航行速度
        }

        /// <summary>
        /// 阶段改变
        /// </summary>
        /// <param name="_obj"></param>
        private void StageChange(object _obj)
        {
            MarchInfo info = _obj as MarchInfo;
            if (info.uid != this._m_MarchInfo.uid || info.teamId != this._m_MarchInfo.teamId)
                return;

            // The stored info is replaced before the switch so the ship choice below sees the new
            // stage and fight result.
            this._m_MarchInfo = info;
            // Every arrival-type stage ends the display and recycles the object; unlisted stages
            // change nothing but the stored info.
            switch ((MarchingStatus)info.stageType)
            {
                case MarchingStatus.Visiting:       // 驻扎
                    Recycle();
                        break;
                case MarchingStatus.Collection:     // 开始采集
                    {
                        Recycle();
                        Debug.Log("开始采集" + Time.time);
                    }
                    break;
                case MarchingStatus.DefendCity:     // 守城
                    {
                        Recycle();
                        Debug.Log("守城" + Time.time);
                    }
                    break;
                case MarchingStatus.ArrivedHome:    // 到家
                    {
                        Recycle();
                        Debug.Log("到家" + Time.time);
                    }
                    break;
                case MarchingStatus.Garrison:       // 驻扎
                    {
                        Recycle();
                        Debug.Log("驻扎" + Time.time);
                    }
                    break;
                case MarchingStatus.DefendFriend:   // 协防其他玩家成功
                    {
                        Recycle();
                        Debug.Log("协防其他玩家成功" + Time.time);
                    }
                    break;
                case MarchingStatus.BackCity:       // 返回
                    {
                        // Only a march that was created while Marching turns around; one created
                        // in another stage is recycled instead.
                        if (_m_OldMarchStatus == (int)MarchingStatus.Marching)
                        {
                            // The ship may be swapped below, so its position is kept and put back
                            // on the new ship.
                            Vector3 oldPos = _m_CurShowShip.transform.position;
                            DisposeDifferentShip(_m_MarchInfo.marchType, _m_MarchInfo.stageType, (MarchFightResultEnum)_m_MarchInfo.fightResult);

                            _m_CurShowShip.transform.position = oldPos;

                            // Turning around: the end becomes the city, the texture is mirrored
                            // and the outbound direction (city to target) is negated.
                            _m_ClientEndPos = _m_RealCityPos;
                            material.mainTextureScale = new Vector2(-1, 1);
                            directionNor = -directionNor;//切换方向
                            _m_MaterialSpeed = TransitionUtil.GetMarchingSpeedUp((int)Mathf.Clamp(_m_MarchInfo.stageSpeed / GeneralTable.Instance.MarchInitialSpeed, 1, 32));
                            // The path object still sits at the outbound start, the city, which is
                            // passed as the ship's reference point.
                            _m_CurShowShip.InitInfo(this.transform.localPosition, _m_CurMarchingPathType, this);

                            //因为程序逻辑现在还一直未区分程序层时间/表现层时间/逻辑等
                            if (_m_MarchInfo.stageStartX == _m_MarchInfo.targetX && _m_MarchInfo.stageStartY == _m_MarchInfo.targetY)
                            {
                                _m_SeverMarchingStarTime = TimeUtil.GetDataTime(_m_MarchInfo.stageStartTm);
                                float pastTime = (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), _m_SeverMarchingStarTime);   //已经过时时间
                                pastTime = Mathf.Max(0, pastTime);                                                                                  //不能小于0，因为可能客户端时间比服务器慢导致是负时间
                                pastTime = Mathf.Ceil(pastTime);                                                                                    //使用CEIL，表现的时候进度比实际慢

                                //阶段时间
                                _totalTime = (_m_SeverTargetPos - _m_SeverCityPos).magnitude / _m_MarchInfo.stageSpeed;
                                //使用FLOOR，表现的时候进度比实际快
                                _totalTime = Mathf.Floor(_totalTime);
                                //计算本次行军的距离
                                float distance = (_m_ClientEndPos - _m_RealTargetPos).magnitude;

                                //如果阶段时间等于0会除出NaN，暂时修改为1
                                clientSpeed = _totalTime == 0 ? 1 : distance / _totalTime;
                            }
                            else
                            {
                                // Turned around partway: time is the server distance from the
                                // turnaround point to the city; clientSpeed keeps its outbound
                                // value.
                                _m_SeverMarchingStarTime = TimeUtil.GetDataTime(_m_MarchInfo.stageStartTm);
                                Vector2 severEndPos = new Vector2(_m_MarchInfo.stageStartX, _m_MarchInfo.stageStartY);
                                //阶段时间
                                _totalTime = (severEndPos - _m_SeverCityPos).magnitude / _m_MarchInfo.stageSpeed;
                                //使用FLOOR，表现的时候进度比实际快
                                _totalTime = Mathf.Floor(_totalTime);
                            }
                        }
                        else
                        {
                            Recycle();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 队伍删除
        /// </summary>
        /// <param name="_obj"></param>
        private void MarchDelete(object _obj)
        {
            MarchInfo info = _obj as MarchInfo;
            if (info.uid != this._m_MarchInfo.uid
                || info.teamId != this._m_MarchInfo.teamId)
                return;

            // Recycling here also unsubscribes, so later messages for this team no longer reach
            // this object.
            Recycle();
        }

        /// <summary>
        /// 队伍清空
        /// </summary>
        /// <param name="_obj"></param>
        private void MarchDeleteALL(object _obj)
        {
            // Not filtered by uid or team: every subscribed path recycles on this message.
            Recycle();
        }

        //回收
        private void Recycle()
        {
            // Reset to true so a reused object created outside Marching does not send a fight
            // effect.
            _m_IsAlreadyShow = true;

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_DELETE, MarchDelete);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, StageChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_SPEEDCHG, SpeedChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_DELETEALL, MarchDeleteALL);

            // The object is handed to the cache under its uid and team id instead of being
            // destroyed.
            MarchingPathCacheMgr.instance.pushBack2DCacheItem(this.gameObject, this._m_MarchInfo.uid, this._m_MarchInfo.teamId);
        }

        // Update is called once per frame
        void Update()
        {
            // Material stays null until an init method runs, so scrolling waits until then.
            if (material != null)
            {
                // Offset moves by 0.5 × _m_MaterialSpeed per second; a factor of 2 shifts it by −1
                // each second.
                m_offset -= 0.5f * Time.deltaTime * _m_MaterialSpeed;
                material.mainTextureOffset = new Vector2(m_offset, 0);
            }

            //表现阶段时间
            float martchTime = (float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), _m_SeverMarchingStarTime);
            // The ship moves only while stage time remains and the uid is nonzero; otherwise each
            // frame goes to OtherBackCity.
            if (martchTime < _totalTime && _m_MarchInfo.uid != 0)
            {
                //沿线走
                _m_CurShowShip.transform.localPosition += directionNor * clientSpeed * Time.deltaTime;

                //绝对判定终点
                Vector3 goingPos = _m_CurShowShip.transform.position;
                // Clamping each axis against the end, on the side given by the direction sign,
                // stops a large frame step from carrying the ship past the end point.
                if (directionNor.x < 0) { if (goingPos.x < _m_ClientEndPos.x) goingPos.x = _m_ClientEndPos.x; }
                else { if (goingPos.x > _m_ClientEndPos.x) goingPos.x = _m_ClientEndPos.x; }

                if (directionNor.y < 0) { if (goingPos.y < _m_ClientEndPos.y) goingPos.y = _m_ClientEndPos.y; }
                else { if (goingPos.y > _m_ClientEndPos.y) goingPos.y = _m_ClientEndPos.y; }

                _m_CurShowShip.transform.position = goingPos;

                //战斗中路线隔一定距离才创建战斗特效
                if (!_m_IsAlreadyShow)
                {
                    if (_m_MarchInfo.stageType == (int)MarchingStatus.Marching)
                    {
                        //当前路线和行军目标距离小于0.2再创建
                        var goingXY = new Vector2(goingPos.x, goingPos.y);
                        var distance = (goingXY - _m_ClientEndPos).magnitude;
                        // Within 0.2 of the end the effect is sent once; setting the flag keeps
                        // later frames from sending it again.
                        if (distance < 0.2f)
                        {
                            _m_IsAlreadyShow = true;
                            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_FIGHTSFX, new SlgMsgMarchFightsfx(this._m_SeverTargetPos, new Vector3(this._m_ClientEndPos.x, this._m_ClientEndPos.y, goingPos.z)));
                        }
                    }
                }

                // The camera follows only while this ship is the selected one and march viewing is
                // on.
                if (WorldMapMgr.instance.SelectMarchingShowMono == _m_CurShowShip && WorldMapMgr.instance.ViewMarching)
                {
                    WorldMapCameraControl.instance.setPosWihtOutRefreshMove(_m_CurShowShip.transform.position);
                }
            }
            else
            {
                OtherBackCity();
            }
        }

        /// <summary>
        /// 玩家行军状态返回时，直接删除
        /// </summary>
        private void OtherBackCity()
        {
            // Only other players' returning marches are removed when their time runs out; the
            // player's own wait for a stage message.
            if (_m_MarchInfo.stageType == (int)MarchingStatus.BackCity
                && _m_MarchInfo.uid != CharacterMgr.instance.PlayerId)
            {
                WorldMapResource.instance.DeleteMarchInfo(_m_MarchInfo);
                Recycle();
            }
        }



        //训练场新手引导创建行军模拟信息
        public void InitSimulateInfo(MarchInfo _info, bool isGuild = true)
        {
            // 行军的路线
            SelfLine.gameObject.SetActive(!isGuild);
            // Enemy line is never used here: isGuild picks the guild or the player's line.
            GuildLine.gameObject.SetActive(isGuild);
            EnemyLine.gameObject.SetActive(false);
            _m_CurMarchingPathType = isGuild ? MarchingPathType.Guild : MarchingPathType.Self;
            _m_CurLine = isGuild ? GuildLine : SelfLine;

            material = _m_CurLine.materials[0];
            material.mainTextureScale = new Vector2(1, 1);

            _m_MarchInfo = _info;

            _m_SeverCityPos = new Vector2(_info.cityX, _info.cityY);
            _m_SeverTargetPos = new Vector2(_info.targetX, _info.targetY);

            // Positions come from the tutorial map's conversion, not the world map's.
            _m_RealCityPos = TutorialMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverCityPos);
            _m_RealTargetPos = TutorialMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverTargetPos);

            var clientStartPos = _info.stageType != (int)MarchingStatus.BackCity ? _m_RealCityPos : _m_RealTargetPos;
            _m_ClientEndPos = _info.stageType == (int)MarchingStatus.BackCity ? _m_RealCityPos : _m_RealTargetPos;


            // Time covers the full city-target distance, rounded up. Example: distance 25, speed
            // 10 → 3 s, with clientSpeed spreading the screen vector over those 3 s.
            _totalTime = Mathf.CeilToInt((_m_SeverTargetPos - _m_SeverCityPos).magnitude / _info.stageSpeed);
            var realMoveVector = _m_ClientEndPos - clientStartPos;
            directionNor = realMoveVector.normalized;
            clientSpeed = _totalTime == 0 ? 1 : realMoveVector.magnitude / _totalTime;
            // Fixed scroll factors replace the speed-based value used for server marches.
            _m_MaterialSpeed = isGuild ? 1 : 1.5f;

            // Timing starts now, so the ship always begins at the start point and runs the whole
            // route.
            _m_SeverMarchingStarTime = TimeUtil.GetCurrentTimeByClient();

            DisposeDifferentShip(_m_MarchInfo.marchType, _m_MarchInfo.stageType, (MarchFightResultEnum)_m_MarchInfo.fightResult);

            // The ship sits at the local origin because the path object itself is moved to the
            // start below.
            _m_CurShowShip.transform.localPosition = new Vector3(0, 0, -10);
            _m_CurShowShip.InitInfo(clientStartPos, _m_CurMarchingPathType, this);

            this.transform.localPosition = clientStartPos;
            _m_CurLine.SetPosition(1, realMoveVector);
            // Marking the effect as shown means these marches never send a fight effect; no
            // messages are subscribed either.
            _m_IsAlreadyShow = true;
        }

        public void SimulateMarch(MarchInfo _info)
        {
            // 行军的路线
            SelfLine.gameObject.SetActive(true);
            // Same setup as InitSimulateInfo but on the world map, always with the player's line
            // and a scroll factor of 1.
            GuildLine.gameObject.SetActive(false);
            EnemyLine.gameObject.SetActive(false);
            _m_CurMarchingPathType = MarchingPathType.Self;
            _m_CurLine = SelfLine;

            material = _m_CurLine.materials[0];
            material.mainTextureScale = new Vector2(1, 1);

            _m_MarchInfo = _info;

            _m_SeverCityPos = new Vector2(_info.cityX, _info.cityY);
            _m_SeverTargetPos = new Vector2(_info.targetX, _info.targetY);

            _m_RealCityPos = WorldMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverCityPos);
            _m_RealTargetPos = WorldMapMgr.instance.GetArrayToScreenCoordinates(_m_SeverTargetPos);

            var clientStartPos = _info.stageType != (int)MarchingStatus.BackCity ? _m_RealCityPos : _m_RealTargetPos;
            _m_ClientEndPos = _info.stageType == (int)MarchingStatus.BackCity ? _m_RealCityPos : _m_RealTargetPos;


            _totalTime = Mathf.CeilToInt((_m_SeverTargetPos - _m_SeverCityPos).magnitude / _info.stageSpeed);
            var realMoveVector = _m_ClientEndPos - clientStartPos;
            directionNor = realMoveVector.normalized;
            clientSpeed = _totalTime == 0 ? 1 : realMoveVector.magnitude / _totalTime;
            _m_MaterialSpeed = 1f;

            _m_SeverMarchingStarTime = TimeUtil.GetCurrentTimeByClient();

            DisposeDifferentShip(_m_MarchInfo.marchType, _m_MarchInfo.stageType, (MarchFightResultEnum)_m_MarchInfo.fightResult);

            _m_CurShowShip.transform.localPosition = new Vector3(0, 0, -10);
            _m_CurShowShip.InitInfo(clientStartPos, _m_CurMarchingPathType, this);

            this.transform.localPosition = clientStartPos;
            _m_CurLine.SetPosition(1, realMoveVector);
            _m_IsAlreadyShow = true;
        }

    }
}
