// The request writers the managers send through: each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class GSWriter_001_PlayerOp
    {
        /// <summary>
        /// Both player requests carry no fields, so the message is sent as built.
        /// </summary>
        public static global::GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo make_001_002_GetMyUserInfo()
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo();
            return _t_mes;
        }
        public static global::GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime make_001_005_GetServerTime()
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime();
            return _t_mes;
        }
    }

    public static partial class Writer_013_MainCity
    {
        /// <summary>
        /// Writer_013_MainCity is partial; the strength score writer in WritersSocial.cs adds to
        /// this same class.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall make_013_006_GarrisonWall(int _teamId)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall();
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
        /// <summary>
        /// Withdrawing takes no team id, unlike make_013_006, so the request names no particular
        /// team.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall make_013_007_WithdrawGarrisonWall()
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall();
            return _t_mes;
        }
    }

    public static partial class Writer_012_GarrisonTeam
    {
        public static global::GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList make_012_001_GetGarrisonList()
        {
            global::GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList _t_mes = new global::GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList();
            return _t_mes;
        }
        /// <summary>
        /// The uid is a long and comes before the int team id.
        /// </summary>
        public static global::GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated make_012_003_TeamRepatriated(long _uid, int _teamId)
        {
            global::GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated _t_mes = new global::GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated();
            _t_mes.setUid(_uid);
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
    }

    public static partial class Writer_003_CityBuild
    {
        /// <summary>
        /// The method name drops the 003 group number that the message type carries, so callers
        /// find it as make_002_UpgradeBldg; the building uid is a long, the type an int.
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg make_002_UpgradeBldg(long _bldgUid, int _type)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg();
            _t_mes.setBldgUid(_bldgUid);
            _t_mes.setType(_type);
            return _t_mes;
        }
    }

    public static partial class Writer_008_Team
    {
        /// <summary>
        /// Team id, slot and hero id are all ints, in that order.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle make_008_003_TeamIntoBattle(int _teamId, int _slot, int _heroId)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle();
            _t_mes.setTeamId(_teamId);
            _t_mes.setSlot(_slot);
            _t_mes.setHeroId(_heroId);
            return _t_mes;
        }
        /// <summary>
        /// Taking a hero out names only the team and slot; no hero id is sent.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle make_008_004_TeamOutBattle(int _teamId, int _slot)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle();
            _t_mes.setTeamId(_teamId);
            _t_mes.setSlot(_slot);
            return _t_mes;
        }
        /// <summary>
        /// Here the team id comes last, unlike the other team writers where it comes first; all
        /// three are ints, so a misordered call still compiles.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange make_008_007_TeamExchange(int _fromSlot, int _toSlot, int _teamId)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange();
            _t_mes.setFromSlot(_fromSlot);
            _t_mes.setToSlot(_toSlot);
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
        /// <summary>
        /// The bool fill flag is passed through unchanged alongside the team id.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation make_008_008_TeamAutoAllocation(int _teamId, bool _isFill)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation();
            _t_mes.setTeamId(_teamId);
            _t_mes.setIsFill(_isFill);
            return _t_mes;
        }
        /// <summary>
        /// Only the team id is sent.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty make_008_013_TeamProperty(int _teamId)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty();
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
    }

    public static partial class Writer_005_WorldMap
    {
        /// <summary>
        /// Writer_005_WorldMap is partial; the rest of its writers are in WritersWorldMap.cs.
        /// </summary>
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList make_005_038_GetMarchedFutureList()
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList();
            return _t_mes;
        }
    }
}
