// The push switch requests: load the player's push switches, set one switch.
namespace SLGGame
{
    public static partial class GCWriter_029_001_JPushSwitchLoad
    {
        /// <summary>
        /// The load request has no fields to set, so this returns a new empty message on each call.
        /// </summary>
        public static global::GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad make_029_001_JPushSwitchLoad()
        {
            global::GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad _t_mes = new global::GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad();
            return _t_mes;
        }
    }

    public static partial class GCWriter_029_002_JPushSwitchSetting
    {
        /// <summary>
        /// Sets _type and then _isOpen on a fresh message, both stored unchanged. For example, (3,
        /// false) builds a request to turn switch type 3 off.
        /// </summary>
        public static global::GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting make_029_002_JPushSwitchSetting(int _type, bool _isOpen)
        {
            global::GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting _t_mes = new global::GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting();
            _t_mes.setType(_type);
            _t_mes.setIsOpen(_isOpen);
            return _t_mes;
        }
    }
}
