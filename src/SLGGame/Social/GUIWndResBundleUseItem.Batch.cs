/*
 * Binds a bundle row's batch-use button, which opens the shared batch-use window with the row's
 * item when more than one is held.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 资源包一行的批量使用：打开选数量的批量使用窗口
    /// </summary>
    public partial class GUIWndResBundleUseItem
    {
        partial void _bindBatchUse()
        {
            ALUGUICommon.combineBtnClick(wnd.btnBatchUse, OnClickBatchUse);
        }

        /// <summary>批量使用：选数量的窗口</summary>
        private void OnClickBatchUse(GameObject _go)
        {
            // A count of 1 or less does nothing; RefreshItem also hides the button in that case.
            if (null == _m_vItemInfo || _m_vItemInfo.count <= 1)
                return;
            SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.showWnd();
            SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.SetItemInfo(_m_vItemInfo);
        }

    }
}
