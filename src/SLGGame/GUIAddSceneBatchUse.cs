/*
 * Hosts the batch-use window: entering loads it and calls setSceneInited when loading finishes,
 * initialisation shows it, and quitting discards it.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIAddSceneBatchUse : _ATWCGBasicAdditionUIScene<GUIAddSceneBatchUse>
    {
        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.load(setSceneInited);
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.discard();
        }

        protected override void _onSceneInited()
        {
            SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.showWnd();
        }

        public void EnterScene(ItemInfo _itemInfo)
        {
            enterScene();
            // The item info does not go straight onto the window; it is handed over through a
            // delegate registered with regEnterDelegate after enterScene.
            regEnterDelegate(() =>
            {
                SLGBasicUIWnd<GUIWndBatchUse, GUIMonoBatchUse>.instance.SetItemInfo(_itemInfo);
            });
        }
    }
}
