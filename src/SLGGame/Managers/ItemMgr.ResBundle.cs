using SLGGame.RefData;

namespace SLGGame
{
    public partial class ItemMgr
    {
        /// <summary>
        /// 某类资源不够时：背包里有这类道具（资源包），就打开这类资源包的使用窗口，返回 true；
        /// 没有时返回 false，_isOpenItemUse 为 true 则打开道具使用窗口（去获取）
        /// </summary>
        public bool GetMinResBundleId(EnumItemType _type, bool _isOpenItemUse = false)
        {
            foreach (ItemInfo _t_info in itemList.Values)
            {
                if (_t_info.itemRef.ItemType == _type && _t_info.count > 0)
                {
                    SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_type);
                    return true;
                }
            }
            if (_isOpenItemUse)
                SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>.instance.OpenWindow(_type);
            return false;
        }
    }
}
