// The lord requests: change the player's portrait.
namespace SLGGame
{
    public static partial class Writer_013_MainCity
    {
        /// <summary>
        /// Returns a new ChangeIcon message whose only set field is the icon id, passed through
        /// unchecked. The caller sends it.
        /// </summary>
        public static global::GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon make_013_005_ChangeIcon(int _iconId)
        {
            global::GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon _t_mes = new global::GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon();
            _t_mes.setIconId(_iconId);
            return _t_mes;
        }
    }
}
