/*
 * Decides whether a missing resource can be covered from backpack resource bundles and opens the
 * matching window.
 */
using SLGGame.RefData;

namespace SLGGame
{
    public partial class ItemMgr
    {
        /// <summary>
        /// 某类资源不够时：背包里有给这类资源的资源包（ResBundle 表，道具 id 为资源包 id），
        /// 就打开这类资源包的使用窗口，返回 true；没有时返回 false，_isOpenItemUse 为 true 则打开道具使用窗口（去获取）
        /// </summary>
        public bool GetMinResBundleId(EnumItemType _type, bool _isOpenItemUse = false)
        {
            for (int i = 0; i < ResBundleTable.Count; i++)
            {
                ResBundle _t_bundle = ResBundleTable.ResBundles(i);
                // Stops at the first bundle of this resource type the player holds; the window
                // receives the resource type, not that bundle's id.
                if (_t_bundle.ItemType == _type && GetItemCount(_t_bundle.Id) > 0)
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
