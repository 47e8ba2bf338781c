// The request writers the managers send through (part managers): each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class GSWriter_001_PlayerOp
    {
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
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall make_013_006_GarrisonWall(int _teamId)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall();
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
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
        public static global::GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg make_002_UpgradeBldg(long _bldgUid, int _type)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg();
            _t_mes.setBldgUid(_bldgUid);
            _t_mes.setType(_type);
            return _t_mes;
        }
    }
}
