// The world map's request writers: each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class Writer_005_WorldMap
    {
        /// <summary>
        /// Only the area id is sent.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity make_005_001_LoadWorldCity(int _areaId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity();
            _t_mes.setAreaId(_areaId);
            return _t_mes;
        }
        /// <summary>
        /// The (int) casts truncate toward zero: a position of (12.7, -3.5) is sent as (12, -3).
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity make_005_002_MoveMyCity(UnityEngine.Vector2 _pos)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity();
            _t_mes.setPosX((int)_pos.x);
            _t_mes.setPosY((int)_pos.y);
            return _t_mes;
        }
        /// <summary>
        /// The message's Y coordinate is filled from the position's z component, and X from its x.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection make_005_003_MarchCollection(int _teamId, DLMapPos _pos, int _resId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection();
            _t_mes.setTeamId(_teamId);
            _t_mes.setPosX(_pos.x);
            _t_mes.setPosY(_pos.z);
            _t_mes.setResId(_resId);
            return _t_mes;
        }
        /// <summary>
        /// Cancelling and accelerating a march both name only the team.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle make_005_008_MarchCancle(int _teamId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle();
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate make_005_009_MarchAccelerate(int _teamId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate();
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
        /// <summary>
        /// This uses the same x/z mapping as make_005_003 but sends no resource id.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster make_005_011_MarchMonster(int _teamId, DLMapPos _pos)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster();
            _t_mes.setTeamId(_teamId);
            _t_mes.setPosX(_pos.x);
            _t_mes.setPosY(_pos.z);
            return _t_mes;
        }
        /// <summary>
        /// The Vector2 components go straight to the setters without the int cast used in
        /// make_005_002; the position travels alongside the target uid.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle make_005_017_MarchHitCastle(int _teamId, long _targetUid, UnityEngine.Vector2 _pos)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle();
            _t_mes.setTeamId(_teamId);
            _t_mes.setTargetUid(_targetUid);
            _t_mes.setPosX(_pos.x);
            _t_mes.setPosY(_pos.y);
            return _t_mes;
        }
        /// <summary>
        /// This has the same fields and order as make_005_017; only the message type differs.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison make_005_018_MarchGarrison(int _teamId, long _targetUid, UnityEngine.Vector2 _pos)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison();
            _t_mes.setTeamId(_teamId);
            _t_mes.setTargetUid(_targetUid);
            _t_mes.setPosX(_pos.x);
            _t_mes.setPosY(_pos.y);
            return _t_mes;
        }
        /// <summary>
        /// Team, city and grid ids are all ints, so order is not checked by the compiler.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack make_005_024_CityGridAttack(int _teamId, int _cityId, int _gridId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack();
            _t_mes.setTeamId(_teamId);
            _t_mes.setCityId(_cityId);
            _t_mes.setGridId(_gridId);
            return _t_mes;
        }
        /// <summary>
        /// This has the same three-int shape as make_005_024; only the message type separates
        /// garrisoning from attacking.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison make_005_025_CityGridGarrison(int _teamId, int _cityId, int _gridId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison();
            _t_mes.setTeamId(_teamId);
            _t_mes.setCityId(_cityId);
            _t_mes.setGridId(_gridId);
            return _t_mes;
        }
        /// <summary>
        /// Only the task id is sent.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster make_005_049_TaskCheckMonster(int _taskId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster();
            _t_mes.setTaskId(_taskId);
            return _t_mes;
        }
        /// <summary>
        /// The arena gift request carries no fields.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift make_005_054_GetArenaOpenGift()
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift();
            return _t_mes;
        }
    }

    public static partial class GCWriter_010_049_GuildCityLevelUp
    {
        /// <summary>
        /// This builds a guild op message from its own class; the city sid is a long.
        /// </summary>
        public static global::GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp make_010_049_GuildCityLevelUp(long _citySid)
        {
            global::GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp _t_mes = new global::GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp();
            _t_mes.setCitySid(_citySid);
            return _t_mes;
        }
    }
}
