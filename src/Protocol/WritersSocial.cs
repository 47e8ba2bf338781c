// The request writers the social part's managers send through (part social): each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class Writer_013_MainCity
    {
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList make_013_008_StrengthScoreList()
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList();
            return _t_mes;
        }
    }
}
