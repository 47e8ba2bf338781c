/*
 * Builds a guide mask that leaves one screen rectangle open and covers the rest. On init it
 * collects the prefab's MID, TOP, BOTTOM, LEFT and RIGHT layout elements, skipping empty entries.
 * SetHoleRect then sizes them from a screen rectangle: MID takes the hole's size, and the four
 * covers take the distances from the hole to each screen edge. getElementInfo lets other code
 * reach a single piece by its position.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 异形引导遮罩: 中间留出引导区域(MID), 上下左右四块遮挡其余的屏幕
    /// </summary>
    public class WCGGGUIWndMovementMask : SLGBasicUIWnd<WCGGGUIWndMovementMask, WCGGGUIMonoMovementMask>
    {
        /// <summary>
        /// 遮罩中一个位置(MID、TOP……)的元素与它的布局
        /// </summary>
        public class WCGGGUIWndMovementElementInfo
        {
            /// <summary>
            /// Position of this element in the mask; SetHoleRect picks which size to set from it.
            /// </summary>
            public TutorialMoveMaskElementType type;
            /// <summary>
            /// Only this element's preferred width or height is changed; the layout that places the
            /// pieces is left as it is.
            /// </summary>
            public LayoutElement element;

            public WCGGGUIWndMovementElementInfo(TutorialMoveMaskElementType _type, LayoutElement _element)
            {
                type = _type;
                element = _element;
            }
        }

        private List<WCGGGUIWndMovementElementInfo> _m_lElementList = new List<WCGGGUIWndMovementElementInfo>();

        public WCGGGUIWndMovementMask()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath
        {
            get { return WCGGGUIMonoMovementMask.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGGGUIMonoMovementMask.objName; }
        }

        protected override void _onWndInitDone()
        {
            // Cleared first so a repeated init does not add every element twice.
            _m_lElementList.Clear();
            if (null == wnd || null == wnd.elementList)
                return;
            for (int i = 0; i < wnd.elementList.Length; i++)
            {
                elementItem _t_item = wnd.elementList[i];
                // Entries with no element are left out, so every stored info has a non-null
                // element.
                if (null == _t_item || null == _t_item.element)
                    continue;
                _m_lElementList.Add(new WCGGGUIWndMovementElementInfo(_t_item.type, _t_item.element));
            }
        }

        protected override void _onDiscard()
        {
            _m_lElementList.Clear();
        }

        /// <summary>
        /// 遮罩中该位置的元素，没有时为空
        /// </summary>
        public WCGGGUIWndMovementElementInfo getElementInfo(TutorialMoveMaskElementType _type)
        {
            // Returns the first element of that type, so a duplicate type in the prefab is never
            // reached here.
            for (int i = 0; i < _m_lElementList.Count; i++)
            {
                if (_m_lElementList[i].type == _type)
                    return _m_lElementList[i];
            }
            return null;
        }

        /// <summary>
        /// 留出屏幕区域_rect(屏幕坐标, 左下为原点)
        /// </summary>
        public void SetHoleRect(Rect _rect)
        {
            // Screen size in pixels, so _rect must be in screen pixels too.
            float _t_width = Screen.width;
            float _t_height = Screen.height;
            // Example: on a 1920 × 1080 screen with a hole at x 600, y 300, 400 wide and 200 high,
            // MID is 400 × 200, TOP is 1080 − 500 = 580, BOTTOM is 300, LEFT is 600 and RIGHT is
            // 1920 − 1000 = 920.
            for (int i = 0; i < _m_lElementList.Count; i++)
            {
                WCGGGUIWndMovementElementInfo _t_info = _m_lElementList[i];
                switch (_t_info.type)
                {
                    case TutorialMoveMaskElementType.MID:
                        _t_info.element.preferredWidth = _rect.width;
                        _t_info.element.preferredHeight = _rect.height;
                        break;
                    case TutorialMoveMaskElementType.TOP:
                        // Clamped at 0, so a hole reaching past the top edge leaves no top cover
                        // instead of a negative height.
                        _t_info.element.preferredHeight = Mathf.Max(0f, _t_height - _rect.yMax);
                        break;
                    case TutorialMoveMaskElementType.BOTTOM:
                        _t_info.element.preferredHeight = Mathf.Max(0f, _rect.yMin);
                        break;
                    case TutorialMoveMaskElementType.LEFT:
                        // LEFT and RIGHT get only widths and TOP and BOTTOM only heights; their
                        // other sizes stay as the prefab set them.
                        _t_info.element.preferredWidth = Mathf.Max(0f, _rect.xMin);
                        break;
                    case TutorialMoveMaskElementType.RIGHT:
                        _t_info.element.preferredWidth = Mathf.Max(0f, _t_width - _rect.xMax);
                        break;
                }
            }
        }
    }
}
