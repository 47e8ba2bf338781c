/*
 * Lets a hero tile be dragged onto a job slot in the GUIWndBuildingSetJob window. InitInfo must
 * run first to set the hero ID and the tile's own job index. OnBeginDrag lifts the tile to the top
 * of the window. OnDrag makes it follow the pointer and reports its height to the window.
 * OnEndDrag accepts a drop only on another slot's select button whose castle-level check passes.
 * It then hides the tile, stores the slot's index in BuildingSetJobMgr and sends
 * UPDATE_HERO_SELECTED_ADD. Success or not, the tile returns to its saved parent and position.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 建设局-职位-拖拽
    /// </summary>
    public class GUIMonoBuildingSetJobSubDragItem : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        /// <summary>
        /// 拖动的RectTransform
        /// </summary>
        private RectTransform rect;

        /// <summary>
        /// 武将唯一ID
        /// </summary>
        private int heroID;
        /// <summary>
        /// 职位类型
        /// </summary>
        private int index;

        /// <summary>
        /// Local position saved at drag start; it is only meaningful under oldParent, which is
        /// where the tile returns.
        /// </summary>
        private Vector3 _oldPos;
        private Transform oldParent;

        /// <summary>
        /// 拖拽中
        /// </summary>
        public bool draging;

        /// <summary>
        /// 唤醒
        /// </summary>
        private void Awake()
        {
            this.rect = base.gameObject.GetComponent<RectTransform>();
            // Captured once here, so the tile is always put back under the parent it had when it
            // woke, even if it was moved since.
            oldParent = base.transform.parent;
        }

        public void InitInfo(int _heroID, int _index)
        {
            this.heroID = _heroID;
            this.index = _index;
        }

        /// <summary>
        /// 开始拖动
        /// </summary>
        /// <param name="eventData"></param>
        public void OnBeginDrag(PointerEventData eventData)
        {
            draging = true;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SETJOB_SELECT, null);
            // Saved before reparenting, because localPosition is relative to the current parent.
            _oldPos = base.transform.localPosition;
            base.transform.SetParent(GUIWndBuildingSetJob.instance.wnd.gameObject.transform);
            // Being the last child of the window makes the tile draw above the slots while
            // dragging.
            base.transform.SetAsLastSibling();
        }

        /// <summary>
        /// 拖动中
        /// </summary>
        /// <param name="eventData"></param>
        public void OnDrag(PointerEventData eventData)
        {
            Vector3 globalMousePos;
            // When the screen point cannot be mapped onto the tile's plane, that frame is skipped
            // and the tile stays where it was.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rect, eventData.position, eventData.pressEventCamera, out globalMousePos))
            {
                rect.position = globalMousePos;
                // The world-space y goes to the window together with true; the drop path below
                // calls it with 0 and false.
                GUIWndBuildingSetJob.instance.RefreshPosition(globalMousePos.y, true);
            }
        }

        /// <summary>
        /// 拖拽结束
        /// </summary>
        /// <param name="eventData"></param> 
        public void OnEndDrag(PointerEventData eventData)
        {
            // Any exception during the drop check is logged, and the restore steps after the catch
            // still run.
            try
            {
                draging = false;

                var raycastResult = eventData.pointerCurrentRaycast;
                var go = raycastResult.gameObject;

                // A hit on a child of a drag tile is lifted to the tile itself, so both cases
                // resolve the same slot below.
                if (go.transform.parent.GetComponent<GUIMonoBuildingSetJobSubDragItem>())
                {
                    go = go.transform.parent.gameObject;
                }
                // The target slot is looked for two levels above the hit object; if there is none,
                // the drop is ignored.
                var item = go.transform.parent.parent.GetComponent<GUIMonoBuildingSetJobSubItem>();
                if (item != null)
                {
                    // Dropping onto a slot of the same job index as the tile's own does nothing.
                    if (item.setjobIndex != index)
                    {
                        // Counts only when the hit object sits directly under that slot's select
                        // button.
                        if (item.btnSelect == go.transform.parent.gameObject)
                        {
                            var appointDoc = RefData.CastleAppointDocTable.CastleAppointDocs(item.setjobIndex);
                            var v = Singleton<CharacterMgr>.instance.CheckConsumeCastleLevel(appointDoc.CastleLevel, true);
                            if (v)
                            {
                                base.transform.gameObject.SetActive(false);
                                // The target index is stored before the add message is sent.
                                Singleton<BuildingSetJobMgr>.instance.setJobIndex = item.setjobIndex;
                                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, new SlgMsgInt(heroID));
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.StackTrace);
            }

            GUIWndBuildingSetJob.instance.RefreshPosition(0f, false);
            base.transform.SetParent(oldParent);
            base.transform.localPosition = _oldPos;
        }
    }

}
