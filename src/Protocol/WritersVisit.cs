// The city visit march request writer: the visit team arrangement sends a team to visit a world city.
namespace SLGGame
{
    public static partial class Writer_005_WorldMap
    {
        public static global::GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit make_005_046_MarchCityVisit(int _citySid, int _teamId)
        {
            global::GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit _t_mes = new global::GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit();
            _t_mes.setCitySid(_citySid);
            _t_mes.setTeamId(_teamId);
            return _t_mes;
        }
    }
}
