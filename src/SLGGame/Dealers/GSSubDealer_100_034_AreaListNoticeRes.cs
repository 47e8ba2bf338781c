/*
 * Records each area's unlock state in the city map model. It saves an unlock marker only for areas
 * that were already known and have just changed to Unlock.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 主城各区域的解锁状态；新解锁的区域记下，等主界面显示时播放解锁
    /// </summary>
    public class GSSubDealer_100_034_AreaListNoticeRes : WCGSubDealer<GC2GS_100_034_AreaListNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_034_AreaListNoticeRes _msg)
        {
            CityMapModel _t_map = Singleton<CityMapModel>.instance;
            for (int i = 0; i < _msg.getAreas().Count; i++)
            {
                int _t_id = _msg.getAreas()[i].getAreaId();
                CityMapUnlockState _t_state = (CityMapUnlockState)_msg.getAreas()[i].getState();
                BaseMapModel _t_old = _t_map.GetMapInfoByMapId(_t_id);
                // For example, a known area that was locked and now arrives as Unlock counts as
                // newly unlocked. An area not known before never counts, and neither does one that
                // was already unlocked.
                bool _t_newUnlock = _t_old != null && _t_old.UnLockState != CityMapUnlockState.Unlock && _t_state == CityMapUnlockState.Unlock;
                // The old state must be read before InitMapInfo overwrites it.
                _t_map.InitMapInfo(_t_id, _t_state);
                if (_t_newUnlock)
                    _t_map.SaveMapUnLock(_t_id);
            }
        }
    }
}
