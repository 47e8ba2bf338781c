/*
 * Runs the slide-out shortcut panel on the main screen. The entry button plays one of two tweens,
 * chosen by the panel's position, and swaps the panel with the main window's queue. While the
 * panel is open, Update hides the scroll arrow near the bottom and closes the panel when a touch
 * lands outside its direct children. DoUpdate refreshes the items only while the panel is open.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 快捷方式入口
    /// </summary>
    public class GuiMonoMainShortcutEntry : MonoBehaviour
    {
        public GameObject ShortcutEntryBtn;
        public DOTweenAnimation doTweenAnim;
        public GameObject arrowGo;
        public ScrollRect scrollRect;
        public GuiMonoMainShortcutEntryItme[] itemList;
        public GameObject redPointGo;

        /// <summary>
        /// isShow tracks whether the panel is open; isRayCasted blocks rechecks after a touch hit
        /// an item, until the touch count is no longer one.
        /// </summary>
        private bool isShow;
        private bool isRayCasted;

        void Awake()
        {
            ALUGUICommon.combineBtnClick(ShortcutEntryBtn, OnClickShortcutEntryBtn);
        }

        void Update()
        {
            if (isShow)
            {
                //滑动到最底部时隐藏箭头，否则显示箭头
                ALUGUICommon.setGameObjEnable(arrowGo, scrollRect.verticalNormalizedPosition < 0.1f ? false : true);

                // Only single touches are checked; any other count clears isRayCasted, so the next
                // single touch is tested again.
                if (Input.touchCount == 1)
                {
                    if (!isRayCasted)
                    {
                        Touch _touch = Input.GetTouch(0);
                        if (_touch.phase == TouchPhase.Began)
                        {
                            //判断是否已经点击到列表项
                            Ray _ray = Singleton<WCGGame>.instance.mainCamera.uiCamera.ScreenPointToRay(_touch.position);
                            RaycastHit _hit;
                            // Physics.Raycast with a 100 unit limit means items need 3D colliders
                            // within that distance of the UI camera.
                            if (Physics.Raycast(_ray, out _hit, 100))
                            {
                                // Only direct children count as hits, so a collider nested deeper
                                // closes the panel just like a touch outside it.
                                if (_hit.collider.gameObject.transform.parent == transform)
                                {
                                    isRayCasted = true;
                                    return;
                                }
                            }

                            // Reached on a miss or on a hit outside the list, and closes the
                            // panel.
                            HideShortcuEntry();
                        }
                    }
                }
                else
                {
                    isRayCasted = false;
                }
            }
        }

        void OnClickShortcutEntryBtn(GameObject _go)
        {
            Vector3 _localPos = this.gameObject.transform.localPosition;
            // Open or closed is judged by local x, not by isShow: at x 0 the panel closes with
            // tween 2, and at x -200 it opens with tween 1.
            if (_localPos.x > -10)
            {
                doTweenAnim.DORestartById("2");
                isShow = false;
                SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.ShowQueue();
            }
            else
            {
                doTweenAnim.DORestartById("1");
                isShow = true;
                // DoUpdate runs after isShow is set, because it returns early while the panel is
                // hidden.
                DoUpdate();
                SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.HideQueue();
                ALUGUICommon.setGameObjEnable(redPointGo, false);
                SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.isClickShortcutEntry = true;
            }
        }

        public void DoUpdate()
        {
            if (!isShow)
            {
                return;
            }

            if (itemList != null)
            {
                for (int i = 0; i < itemList.Length; i++)
                {
                    itemList[i].DoUpdate();
                }
            }
        }

        public void HideShortcuEntry()
        {
            if (isShow)
            {
                doTweenAnim.DORestartById("2");
                isShow = false;
                // Unlike the click path, the queue comes back through a mono task after a 0.1
                // delay rather than at once.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.ShowQueue();
                }), 0.1f);
            }
        }

        public bool GetIsShow()
        {
            return isShow;
        }
    }
}
