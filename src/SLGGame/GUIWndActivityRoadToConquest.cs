/*
 * Shows the road-to-conquest task cards and a description for the selected card. On init, each
 * card mono is wrapped in an item object, stored by its RefID and given a click handler. On each
 * show, every card is filled from TaskNewMgr's roadToConquestTaskDic, the first card not yet in
 * Recieved state is selected, and the window subscribes to UPDATE_ROAD_TO_CONQUEST. It
 * unsubscribes on hide. Selection lives in curSelectItem, and OnClickItem is the one place that
 * changes it.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndActivityRoadToConquest : SLGBasicUIWnd<GUIWndActivityRoadToConquest,GUIMonoActivityRoadToConquest>
    {
        /// <summary>
        /// 所有卡片
        /// </summary>
        private Dictionary<int,GUIWndActivityRoadToConquestItem> itemDic;
        /// <summary>
        /// 当前选中卡片
        /// </summary>
        private GUIWndActivityRoadToConquestItem curSelectItem;

        public GUIWndActivityRoadToConquest() : base(EALUIWndLayer.NORMAL)

        {
        }

        protected override string _monoAssetPath { get { return GUIMonoActivityRoadToConquest.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoActivityRoadToConquest.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (wnd.monoItemList != null)
            {
                itemDic = new Dictionary<int, GUIWndActivityRoadToConquestItem>();
                for (int i = 0; i < wnd.monoItemList.Count; i++)
                {
                    GUIWndActivityRoadToConquestItem item = new GUIWndActivityRoadToConquestItem(wnd.monoItemList[i]);
                    // Card clicks come back here, so this window keeps the selection state.
                    item.clickSelectDelegate = OnClickItem;
                    // Dictionary.Add throws on a repeated key, so each card mono must carry a
                    // distinct RefID.
                    itemDic.Add(item.RefID,item);
                }
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, x => OnClickClose(x));
            // The description stays blank until a card is selected.
            ALUGUICommon.setLabelTxt(wnd.txtDesc,string.Empty);
        }

        protected override void _onShowWnd()
        {
            // SetItemList runs first so that every card has had SetData called with its task
            // before SetDefaultSelect reads TaskInfo.
            SetItemList();
            SetDefaultSelect();
            // Registered on every show and removed on hide, so updates refresh the cards only
            // while the window is open.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ROAD_TO_CONQUEST, OnUpdateTask);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ROAD_TO_CONQUEST, OnUpdateTask);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
            
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// 更新卡片数据
        /// </summary>
        private void SetItemList()
        {
            foreach (var item in itemDic.Values)
            {
                // A card whose RefID has no task entry keeps its previous data, and only an error
                // is logged.
                if (Singleton<TaskNewMgr>.instance.roadToConquestTaskDic.ContainsKey(item.RefID))
                {
                    item.SetData(Singleton<TaskNewMgr>.instance.roadToConquestTaskDic[item.RefID]);
                }
                else
                {
                    UnityEngine.Debug.LogError("UI上RefId配错，没有对应任务ID:" + item.RefID);
                }
            }
        }

        /// <summary>
        /// 默认选中未领取最低级
        /// </summary>
        private void SetDefaultSelect()
        {
            // Selects the first card in itemDic's enumeration whose state is not Recieved; if all
            // are received, nothing is selected and the description is left as it was.
            foreach (var item in itemDic.Values)
            {
                if (item.TaskInfo.state != TaskStatusType.Recieved)
                {
                    OnClickItem(item);
                    break;
                }
            }
        }

        private void OnClickItem(GUIWndActivityRoadToConquestItem _item)
        {
            // A null item is ignored, so the current selection stays.
            if (_item == null)
            {
                return;
            }

            if (curSelectItem != null)
            {
                curSelectItem.SetSelected(false);
            }

            curSelectItem = _item;
            curSelectItem.SetSelected(true);
            SetTaskDesc(curSelectItem.TaskInfo);
        }

        /// <summary>
        /// 设置任务文案
        /// </summary>
        private void SetTaskDesc(Task _task)
        {
            if (_task == null)
            {
                ALUGUICommon.setLabelTxt(wnd.txtDesc, String.Empty);
                return;
            }

            // The row is found by the task's refId, and its RoadToConquestDes key is passed
            // through the language table.
            SLGGame.RefData.TaskRoadToConquestDoc refData = RefData.TaskRoadToConquestDocTable.TaskRoadToConquestDocsByKey(_task.refId);
            ALUGUICommon.setLabelTxt(wnd.txtDesc,_task == null ? String.Empty : SLGLanguageSqlite.instance.GetLanguage(refData.RoadToConquestDes));
        }

        private void OnUpdateTask(object _obj)
        {
            // Only card data is refreshed; the selected card and its description text stay as they
            // are.
            SetItemList();
        }
    }
}
