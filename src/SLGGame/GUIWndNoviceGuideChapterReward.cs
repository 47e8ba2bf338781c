/*
 * Popup on the addition layer that lists a finished tutorial chapter's rewards and, when a
 * following chapter exists, the castle level that unlocks it. OpenWindow does not show the window
 * directly. One frame later it sets TaskNewMgr.ChapterEnd and stores a TutorialMgr.dialogueAction
 * that shows and fills the window and keeps the caller's callback. If the item-receive window is
 * open, this setup waits until that window closes. Hiding runs the stored callback once, restores
 * the tutorial window and unlock display, requests a tutorial trigger, and broadcasts
 * UPDATE_GUIDE_TASK so the chapter window redraws.
 */
namespace SLGGame
{
    using GarvaFen;
    using RefData;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class GUIWndNoviceGuideChapterReward : SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>
    {
        private GUIWndItemReceiveGrid itemGrid;
        /// <summary>
        /// Caller's callback, stored when the window is shown through OpenWindow and cleared after
        /// it runs once on hide.
        /// </summary>
        private System.Action closeAction;

        public GUIWndNoviceGuideChapterReward() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoNoviceGuideChapterReward.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoNoviceGuideChapterReward.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            if (null != base.wnd.monoReceiveGrid)
            {
                this.itemGrid = new GUIWndItemReceiveGrid(base.wnd.monoReceiveGrid);
            }
            ALUGUICommon.combineBtnClick(base.wnd.btnClose, new Action<GameObject>(this.OnClickClose));
        }

        protected override void _onShowWnd()
        {
            // Hides the tutorial overlay while the reward popup is up; _onHideWnd shows it again.
            Singleton<TutorialMgr>.instance.HideTutorialWnd(false);
        }

        protected override void _onHideWnd()
        {
            // The callback is nulled after running so that a later hide does not repeat it.
            if (this.closeAction != null)
            {
                this.closeAction();
                this.closeAction = null;
            }
            Singleton<TutorialMgr>.instance.ShowTutorialWnd(false, false);
            Singleton<UnlockFunctionMgr>.instance.ShowUnlock(false);
            Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUIDE_TASK, null);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            this.closeAction = null;
        }

        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
            // Closing the popup also closes the chapter window.
            SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance.hideWnd(null);
        }

        private void RefreshReward(int _chapter)
        {
            TutorialChapterTask task = TutorialChapterTaskTable.TutorialChapterTasksByKey(_chapter);
            string language = SLGLanguageSqlite.instance.GetLanguage(task.TutorialChapterName);
            // The next-chapter line appears only when the table has a row for the following key;
            // for chapter 3 it checks key 4 and shows that row's unlock castle level.
            bool _isVisible = TutorialChapterTaskTable.ContainsKey(_chapter + 1);
            ALUGUICommon.setGameObjEnable(base.wnd.txtChapter, _isVisible);
            if (_isVisible)
            {
                ALUGUICommon.setLabelTxt(base.wnd.txtChapter, SLGLanguageSqlite.instance.getLanguage("$TheNextChapter", TutorialChapterTaskTable.TutorialChapterTasksByKey(_chapter + 1).UnlockCastleLevel));
            }
            List<ItemReward> itemRewardList = new List<ItemReward>();
            for (int i = 0; i < task.TutorialChapterRewardItemLength; i++)
            {
                int itemId = task.TutorialChapterRewardItem(i).Value.ItemId;
                ItemReward item = new ItemReward(itemId, task.TutorialChapterRewardItem(i).Value.ItemNum);
                itemRewardList.Add(item);
            }
            this.itemGrid.SetItemList(itemRewardList, false, true);
        }

        /// <summary>
        /// Deferred to the next frame. The dialogueAction it stores is what actually shows this
        /// window, so showing depends on TutorialMgr running that action or on the immediate run
        /// below.
        /// </summary>
        public void OpenWindow(int _chapter, System.Action _action)
        {
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate ()
            {
                // If the item-receive window is open, the whole setup is put off until that window
                // closes, so the two popups do not stack.
                if (SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.isShow)
                {
                    SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>.instance.SetCloseCallBack(delegate ()
                    {
                        Singleton<TaskNewMgr>.instance.ChapterEnd = true;
                        Singleton<TutorialMgr>.instance.dialogueAction = delegate ()
                        {
                            this.showWnd();
                            this.RefreshReward(_chapter);
                            this.closeAction = delegate ()
                            {
                                if (_action != null)
                                {
                                    _action();
                                }
                            };
                        };
                        // No tutorial trigger is requested while the level-up window is showing.
                        if (!SLGBasicUIWnd<GUIWndPlayerLevelUp, GUIMonoPlayerLevelUp>.instance.isShow)
                        {
                            Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                        }
                    });
                }
                else
                {
                    Singleton<TaskNewMgr>.instance.ChapterEnd = true;
                    Singleton<TutorialMgr>.instance.dialogueAction = delegate ()
                    {
                        this.showWnd();
                        this.RefreshReward(_chapter);
                        this.closeAction = delegate ()
                        {
                            if (_action != null)
                            {
                                _action();
                            }
                        };
                    };
                    if (!SLGBasicUIWnd<GUIWndPlayerLevelUp, GUIMonoPlayerLevelUp>.instance.isShow)
                    {
                        Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                    }
                }
                // With the tutorial toggle off, the stored action runs here at once, and
                // ChapterEnd and dialogueAction are cleared. When the setup was deferred to the
                // item-receive close callback, dialogueAction may still be null at this point, and
                // the block is skipped.
                if (!Singleton<TutorialMgr>.instance.tutorialToggle && (Singleton<TutorialMgr>.instance.dialogueAction != null))
                {
                    Singleton<TutorialMgr>.instance.dialogueAction();
                    Singleton<TaskNewMgr>.instance.ChapterEnd = false;
                    Singleton<TutorialMgr>.instance.dialogueAction = null;
                }
            }));
        }
    }
}
