/*
 * Shows received item rewards. Entering registers the reward window with SlgUIMgr and loads it,
 * and hides the tutorial window. Once loading completes the reward window is shown. Quitting
 * discards the window and shows the tutorial window again. EnterScene hands the reward list and an
 * optional close callback to the window through an enter delegate.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace SLGGame
{
    public class GUIAddSceneItemReceive : _ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>
    {
        protected override void _onEnterScene()
        {
            SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance);
            SlgUIMgr.instance.loadAllObj(setSceneInited);
            Singleton<TutorialMgr>.instance.HideTutorialWnd(false);
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.discard();
            Singleton<TutorialMgr>.instance.ShowTutorialWnd(false, false);
        }

        protected override void _onSceneInited()
        {
            SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.showWnd();
        }

        public void EnterScene(List<ItemReward> _itemList, Action _onCloseCallBack = null)
        {
            enterScene();
            regEnterDelegate(() =>
            {
                SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.refreshWnd(_itemList, _onCloseCallBack);
            });
        }
    }
}
