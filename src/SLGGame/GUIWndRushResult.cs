/*
 * Shows the results of a rush as numbered reward groups plus an optional extra-reward strip,
 * revealing the groups one by one and tweening the scroll view to the bottom as each appears.
 * OpenWnd stores both lists and shows the window. The show hook increments serialize and calls
 * SetData, which hides every group row and queues one task per group plus one for the extra
 * rewards. Each task is a RushResultMonoTask holding the serialize value from when it was queued,
 * so tasks from an earlier opening do nothing. The first close press skips the reveal and shows
 * everything; a later press, or one after the extra-reward tween has started, hides the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using GarvaFen;
using DG.Tweening;

namespace SLGGame
{
    public class GUIWndRushResult : SLGBasicUIWnd<GUIWndRushResult, GUIMonoRushResult>
    {
        /// <summary>
        /// Pool of extra-reward slot widgets. addItemWnd clones them on demand, and they are reused
        /// across openings.
        /// </summary>
        private List<GUIWndBackpackItem> _m_lExtraItemList;
        /// <summary>
        /// Fixed set of group rows built from monoItemList. rewardList is indexed straight into it,
        /// so its count must not exceed the number of rows.
        /// </summary>
        private List<GUIWndSubRushResult> _m_lItemList;
        private List<GC2GS.GC2GS_ItemGroup> rewardList;
        private List<GC2GS.GC2GS_ItemInfo> extraRewardList;
        /// <summary>
        /// Incremented on every show. RushResultMonoTask.deal compares it with the value captured
        /// at queue time to drop stale callbacks.
        /// </summary>
        private int serialize;
        /// <summary>
        /// Set when the user skips the reveal. Pending tasks then return early, and running tweens
        /// pin the scroll view to the bottom.
        /// </summary>
        private bool isFinish;
        /// <summary>
        /// Set only by the extra-reward tween's setter, so it stays false whenever extraRewardList
        /// is empty.
        /// </summary>
        private bool isAniEnd;

        public GUIWndRushResult()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        #region 覆写Load相关

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoRushResult.assetPath;
            }
        }
        protected override string _monoObjName
        {
            get
            {
                return GUIMonoRushResult.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        #endregion

        /// <summary>
        /// Read by RushResultMonoTask through the window's static instance.
        /// </summary>
        public int Serialize
        {
            get
            {
                return serialize;
            }
        }
        #region 覆写layer相关的函数

        protected override void _onWndInitDone()
        {
            _m_lItemList = new List<GUIWndSubRushResult>();

            for (int i = 0; i < wnd.monoItemList.Count; i++)
            {
                GUIWndSubRushResult subWnd = new GUIWndSubRushResult(wnd.monoItemList[i]);
                subWnd.hideWnd();
                _m_lItemList.Add(subWnd);
            }

            _m_lExtraItemList = new List<GUIWndBackpackItem>();
            ALUGUICommon.setGameObjDisable(wnd.goExtraReward);

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            // Incremented before SetData, so the tasks it queues capture the new value and tasks
            // from earlier openings are ignored.
            serialize++;

            SetData();
        }
        protected override void _onHideWnd()
        {
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                _m_lItemList[i].hideWnd();
            }

            ALUGUICommon.setGameObjDisable(wnd.goExtraReward);

            // 1 is the top of a vertical ScrollRect, so the next opening starts at the first
            // group.
            wnd.scrollRect.verticalNormalizedPosition = 1f;
        }
        protected override void _onReset()
        {
        }
        protected override void _onDiscard()
        {
        }

        #endregion

        private void OnClickClose(GameObject _go)
        {
            // A press closes the window once the user has already skipped or the final tween has
            // begun.
            if (isFinish || isAniEnd)
            {
                hideWnd();
            }
            else
            {
                isFinish = true;

                for (int i = 0; i < _m_lItemList.Count; i++)
                {
                    _m_lItemList[i].hideWnd();
                }

                // Skip path: shows every group at once, numbered index + 1 as in SetData.
                for (int i = 0; i < rewardList.Count; i++)
                {
                    _m_lItemList[i].SetData(i + 1, rewardList[i].getItemList());
                    _m_lItemList[i].showWnd();
                }

                SetExtraReward();
                ALUGUICommon.setGameObjEnable(wnd.goExtraReward);

                // The jump to the bottom runs on the next frame, not here. It carries serialize,
                // so it is dropped if the window reopens before then.
                int aniSerialize = serialize;

                ALMonoTaskMgr.instance.addNextFrameTask(new RushResultMonoTask(
                            aniSerialize,
                            () =>
                            {
                                wnd.scrollRect.verticalNormalizedPosition = 0f;
                            }));
            }
        }

        public void OpenWnd(List<GC2GS.GC2GS_ItemGroup> _rewardList,List<GC2GS.GC2GS_ItemInfo> _extraRewardList)
        {
            rewardList = _rewardList;
            extraRewardList = _extraRewardList;
            showWnd();
        }

        private void SetData()
        {
            // Clears the flags left by the previous opening, since the same instance is reused.
            isFinish = false;
            isAniEnd = false;

            for (int i=0;i<_m_lItemList.Count;i++)
            {
                _m_lItemList[i].hideWnd();
            }

            // The second argument of each task grows with the group index, e.g. i / relativeTime
            // for group i, so groups are queued in order. The extra strip uses rewardList.Count,
            // placing it after the last group.
            for (int i =0;i< rewardList.Count;i++)
            {
                _m_lItemList[i].SetData(i + 1, rewardList[i].getItemList());

                // Copies i so that each closure captures its own index instead of the shared loop
                // variable.
                int index = i;

                int aniSerialize = serialize;
                ALMonoTaskMgr.instance.addMonoTask(new RushResultMonoTask(
                    aniSerialize,
                    () =>
                    {
                        // If the user skipped before this task ran, the row is already shown and
                        // no tween is started.
                        if (isFinish)
                        {
                            return;
                        }

                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(
                              () =>
                              {
                                   // Tweens the scroll position from its current value to 0 (the
                                   // bottom) over 0.5 seconds. The setter forces 0 if the user
                                   // skips while the tween is running.
                                   DOTween.To(() => { return wnd.scrollRect.verticalNormalizedPosition; },
                                          (x) => {
                                              if (isFinish)
                                              {
                                                  wnd.scrollRect.verticalNormalizedPosition = 0f;
                                              }
                                              else
                                              {
                                                  wnd.scrollRect.verticalNormalizedPosition = x;
                                              }
                                          }, 0, .5f);
                              }));

                        _m_lItemList[index].showWnd();
                    }),index / wnd.relativeTime);
            }

            // Extra slots are filled now, but goExtraReward stays disabled until its task enables
            // it or the user skips.
            SetExtraReward();

            // With no extra rewards nothing sets isAniEnd, so the first close press always takes
            // the skip path.
            if (extraRewardList.Count > 0)
            {
                int aniSerialize = serialize;
                ALMonoTaskMgr.instance.addMonoTask(new RushResultMonoTask(
                    aniSerialize,
                    () =>
                    {
                        if (isFinish)
                        {
                            return;
                        }

                        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(
                          () =>
                          {
                              DOTween.To(() => { return wnd.scrollRect.verticalNormalizedPosition; },
                                     (x) =>
                                     {
                                         if (isFinish)
                                         {
                                             wnd.scrollRect.verticalNormalizedPosition = 0f;
                                         }
                                         else
                                         {
                                             wnd.scrollRect.verticalNormalizedPosition = x;
                                         }
                                         // Runs on every tween update, so closing is allowed from
                                         // the first update of this final tween onward.
                                         isAniEnd = true;
                                     }, 0, .5f);
                          }));

                        ALUGUICommon.setGameObjEnable(wnd.goExtraReward);
                    }),rewardList.Count/wnd.relativeTime);
            }
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        private GUIWndBackpackItem addItemWnd()
        {
            GUIMonoBackpackItem sub = GameObject.Instantiate(wnd.monoExtraItem);

            // The scale is saved before SetParent and restored after it, so reparenting keeps the
            // template's local scale.
            var localscale = sub.transform.localScale; 

            GUIWndBackpackItem subWnd = new GUIWndBackpackItem(sub);
            subWnd.wnd.transform.SetParent(wnd.goExtraParent.transform);
            subWnd.wnd.transform.localPosition = Vector3.zero;
            subWnd.wnd.transform.localScale = localscale;
            subWnd.showWnd();
            subWnd._m_dClickItemDelegate = OnClickItem;

            return subWnd;
        }


        private void SetExtraReward()
        {
            GUIWndBackpackItem item = null;
            for (int i = 0; i < extraRewardList.Count; i++)
            {
                if (i >= _m_lExtraItemList.Count)
                {
                    item = addItemWnd();
                    if (item == null)
                    {
                        continue;
                    }
                    else
                    {
                        _m_lExtraItemList.Add(item);
                    }
                }

                item = _m_lExtraItemList[i];

                item.SetItemData(new ItemReward(extraRewardList[i]), false,true,true);

                item.showWnd();

            }

            // Slots beyond the current extra-reward count are hidden and kept for reuse.
            for (int i = extraRewardList.Count; i < _m_lExtraItemList.Count; i++)
            {
                _m_lExtraItemList[i].hideWnd();
            }
        }

        /// <summary>
        /// Runs its action only if the window's current Serialize still equals the value captured
        /// when the task was created. The action is cleared in deal, so each task instance runs it
        /// at most once.
        /// </summary>
        public class RushResultMonoTask : _IALBaseMonoTask
        {
            private System.Action _m_dAction;
            private int serial;

            public RushResultMonoTask(int _serial,System.Action _delegate)
            {
                serial = _serial;
                _m_dAction = _delegate;
            }

            public void deal()
            {
                if (GUIWndRushResult.instance.Serialize == serial)
                {
                    if (_m_dAction != null)
                    {
                        _m_dAction();
                    }
                }

                _m_dAction = null;
            }
        }

    }
}
