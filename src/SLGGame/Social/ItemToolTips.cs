/*
 * Opens tooltips for items, skills and sciences, and places popups beside a target or at the
 * pointer. Hero-type items open the card details window by id. Other tips open GUIWndItemToolTip,
 * and _placeToolTip then positions it, at once if its view exists or in the show callback
 * otherwise. Placement converts the target's world corners into the popup parent's space and takes
 * a point on that box for the chosen UGUISide. It puts the popup's point on the opposite side
 * there, and flips once to the other side when the popup would leave the parent rect.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 道具提示：点击道具格（技能、科技）时在它的一侧弹出提示框（GUIWndItemToolTip），武将类道具按道具 id 显示卡牌详情（GUIWndCardDetails）；
    /// 另把界面里的弹出框摆到点击处或目标的一侧
    /// </summary>
    public partial class ItemToolTips : Singleton<ItemToolTips>
    {
        /// <summary>
        /// One static buffer that GetWorldCorners fills in each _getBoundsInParent call and that is
        /// read right afterwards, so no array is allocated per placement.
        /// </summary>
        private static readonly Vector3[] _g_vCorners = new Vector3[4];

        /// <summary>
        /// 道具格的提示：武将、武将卡、武将碎片按道具 id（背包里的数量），其余道具按道具格里的道具，在道具格上方弹出提示
        /// </summary>
        public void ShowItemDetail(GUIWndBackpackItem _item)
        {
            if (null == _item || null == _item.ItemData)
                return;

            EnumItemType _t_type = _item.ItemData.itemRef.ItemType;
            // Hero, hero card and hero shard items go by id to the card details window; all other
            // items use the generic tooltip with the item's info.
            if (_t_type == EnumItemType.Hero || _t_type == EnumItemType.HeroCard || _t_type == EnumItemType.HeroCardShard)
            {
                ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
        }

        /// <summary>
        /// 按道具 id 的提示（武将类道具）：卡牌详情（武将卡按武将 id，碎片另显示数量）；点 _target 不关闭
        /// </summary>
        public void ShowItemTips(GameObject _target, UGUISide _side, int _itemId)
        {
            // Ids missing from ItemTable show nothing.
            if (!ItemTable.ContainsKey(_itemId))
                return;
            SLGBasicUIWnd<GUIWndCardDetails, GUIMonoCardDetails>.instance.OpenWindow(_itemId, _target);
        }

        /// <summary>
        /// 道具说明，弹在 _target 的 _side 一侧；点 _target 不关闭
        /// </summary>
        public void ShowItemTips(GameObject _target, UGUISide _side, ItemInfo _info)
        {
            if (null == _info)
                return;
            GUIWndItemToolTip _t_wnd = SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>.instance;
            // The window is opened before placement so that its view can exist when _placeToolTip
            // reads it.
            _t_wnd.OpenWnd(_info, _target);
            _placeToolTip(_target, _side);
        }

        /// <summary>
        /// 兵种被动（技能）说明
        /// </summary>
        public void ShowItemTips(GameObject _target, UGUISide _side, SkillLevel _skillLevel)
        {
            GUIWndItemToolTip _t_wnd = SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>.instance;
            _t_wnd.OpenWnd(_skillLevel, _target);
            _placeToolTip(_target, _side);
        }

        /// <summary>
        /// 科技说明：科技类型 id 与等级
        /// </summary>
        public void ShowCitySkillTips(GameObject _target, UGUISide _side, int _scienceId, int _level)
        {
            GUIWndItemToolTip _t_wnd = SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>.instance;
            _t_wnd.OpenCitySkillDetailWnd(_scienceId, _level, _target);
            _placeToolTip(_target, _side);
        }

        /// <summary>
        /// 把弹出框摆到点击处（按下的屏幕位置）
        /// </summary>
        public void ShowPopupWnd(RectTransform _popup)
        {
            if (null == _popup)
                return;
            RectTransform _t_parent = _popup.parent as RectTransform;
            if (null == _t_parent)
                return;

            Canvas _t_canvas = _popup.GetComponentInParent<Canvas>();
            // A null camera is passed when no canvas is found or the canvas has no worldCamera;
            // the conversion then treats the canvas as screen-space overlay.
            Camera _t_camera = null != _t_canvas ? _t_canvas.worldCamera : null;
            Vector2 _t_local;
            // When the pointer does not map onto the parent's plane, the popup keeps its old
            // position.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_t_parent, Input.mousePosition, _t_camera, out _t_local))
            {
                _popup.localPosition = new Vector3(_t_local.x, _t_local.y, _popup.localPosition.z);
            }
        }

        /// <summary>
        /// 把弹出框摆到目标的 _side 一侧（弹出框的对侧贴着目标）；_flipOutside 时放不下就换到对面一侧
        /// </summary>
        public void ShowPopupWnd(RectTransform _popup, RectTransform _target, UGUISide _side, bool _flipOutside)
        {
            if (null == _popup || null == _target)
                return;

            Bounds _t_targetBounds = _getBoundsInParent(_popup, _target);
            Vector2 _t_pos = _getPopupPos(_popup, _t_targetBounds, _side);

            if (_flipOutside)
            {
                RectTransform _t_parent = _popup.parent as RectTransform;
                // Only one flip is tried; if the opposite side does not fit either, the popup is
                // still placed there.
                if (null != _t_parent && !_isInside(_t_parent.rect, _popup, _t_pos))
                {
                    _t_pos = _getPopupPos(_popup, _t_targetBounds, GetOppositeSide(_side));
                }
            }

            _popup.localPosition = new Vector3(_t_pos.x, _t_pos.y, _popup.localPosition.z);
        }

        /// <summary>
        /// 对面的一侧（上下、左右对调，中间不变）
        /// </summary>
        public UGUISide GetOppositeSide(UGUISide _side)
        {
            // Center and any value not listed map to Center, so a centered popup never changes
            // side.
            switch (_side)
            {
                case UGUISide.Bottom: return UGUISide.Top;
                case UGUISide.BottomLeft: return UGUISide.TopRight;
                case UGUISide.BottomRight: return UGUISide.TopLeft;
                case UGUISide.Left: return UGUISide.Right;
                case UGUISide.Right: return UGUISide.Left;
                case UGUISide.Top: return UGUISide.Bottom;
                case UGUISide.TopLeft: return UGUISide.BottomRight;
                case UGUISide.TopRight: return UGUISide.BottomLeft;
                default: return UGUISide.Center;
            }
        }

        /// <summary>
        /// 包围盒上 _side 那一侧的点：行为 _side / 3（下、中、上），行内的左、中、右见 UGUISide
        /// </summary>
        public Vector2 GetSidePoint(Bounds _bounds, UGUISide _side)
        {
            // The row is the integer value divided by three: row 0 picks min.y, row 1 center.y,
            // and anything higher max.y. An underlying value of 4 gives row 1, the vertical
            // center.
            int _t_row = (int)_side / 3;
            float _t_y = _t_row == 0 ? _bounds.min.y : (_t_row == 1 ? _bounds.center.y : _bounds.max.y);

            float _t_x;
            // X is chosen by the named cases rather than by arithmetic, so any side not listed
            // takes center.x.
            switch (_side)
            {
                case UGUISide.BottomLeft:
                case UGUISide.Left:
                case UGUISide.TopLeft:
                    _t_x = _bounds.min.x;
                    break;
                case UGUISide.BottomRight:
                case UGUISide.Right:
                case UGUISide.TopRight:
                    _t_x = _bounds.max.x;
                    break;
                default:
                    _t_x = _bounds.center.x;
                    break;
            }
            return new Vector2(_t_x, _t_y);
        }

        /// <summary>
        /// 提示框打开后摆到目标一侧；界面还在加载时等显示后再摆
        /// </summary>
        private void _placeToolTip(GameObject _target, UGUISide _side)
        {
            if (null == _target)
                return;
            RectTransform _t_targetRect = _target.transform as RectTransform;
            if (null == _t_targetRect)
                return;

            GUIWndItemToolTip _t_wnd = SLGBasicUIWnd<GUIWndItemToolTip, GUIMonoItemToolTip>.instance;
            // When the view object does not exist yet, placement is deferred to the showWnd
            // callback.
            if (null != _t_wnd.wnd)
            {
                ShowPopupWnd(_t_wnd.wnd.transform as RectTransform, _t_targetRect, _side, true);
            }
            else
            {
                _t_wnd.showWnd(() =>
                {
                    // The target is checked again because it may be destroyed before the callback
                    // runs; Unity's null check is true for destroyed objects.
                    if (null != _t_wnd.wnd && null != _t_targetRect)
                        ShowPopupWnd(_t_wnd.wnd.transform as RectTransform, _t_targetRect, _side, true);
                });
            }
        }

        /// <summary>
        /// 目标四角换到弹出框父节点的坐标里的包围盒
        /// </summary>
        private Bounds _getBoundsInParent(RectTransform _popup, RectTransform _target)
        {
            Transform _t_parent = _popup.parent;
            _target.GetWorldCorners(_g_vCorners);
            // With no parent, the world corners are used as they are.
            Vector3 _t_first = null != _t_parent ? _t_parent.InverseTransformPoint(_g_vCorners[0]) : _g_vCorners[0];
            // The box starts as a zero-size box at the first corner, so it covers exactly the four
            // corners and not the origin.
            Bounds _t_bounds = new Bounds(_t_first, Vector3.zero);
            for (int i = 1; i < 4; i++)
            {
                _t_bounds.Encapsulate(null != _t_parent ? _t_parent.InverseTransformPoint(_g_vCorners[i]) : _g_vCorners[i]);
            }
            return _t_bounds;
        }

        /// <summary>
        /// 弹出框的位置（父节点坐标）：它的对侧点落在目标 _side 一侧的点上
        /// </summary>
        private Vector2 _getPopupPos(RectTransform _popup, Bounds _targetBounds, UGUISide _side)
        {
            Vector2 _t_anchor = GetSidePoint(_targetBounds, _side);

            Rect _t_rect = _popup.rect;
            Vector3 _t_scale = _popup.localScale;
            // Rect coordinates are relative to the pivot, so this box is centered on the pivot
            // only when the pivot is centered. A 200×100 rect with pivot (0,0) has its center at
            // (100,50).
            Bounds _t_popupBounds = new Bounds(
                new Vector3(_t_rect.center.x * _t_scale.x, _t_rect.center.y * _t_scale.y, 0f),
                new Vector3(_t_rect.width * _t_scale.x, _t_rect.height * _t_scale.y, 0f));
            Vector2 _t_offset = GetSidePoint(_t_popupBounds, GetOppositeSide(_side));

            // Subtracting the popup's own point from the target point gives the pivot position. A
            // target point of (0,50) and a popup offset of (0,-50) put the pivot at (0,100).
            return _t_anchor - _t_offset;
        }

        /// <summary>
        /// 弹出框摆在 _pos 时是否整个在父节点的矩形里
        /// </summary>
        private bool _isInside(Rect _parentRect, RectTransform _popup, Vector2 _pos)
        {
            Rect _t_rect = _popup.rect;
            Vector3 _t_scale = _popup.localScale;
            // Edges are the scaled, pivot-relative rect shifted by the candidate pivot position;
            // touching a parent edge still counts as inside.
            float _t_xMin = _pos.x + _t_rect.xMin * _t_scale.x;
            float _t_xMax = _pos.x + _t_rect.xMax * _t_scale.x;
            float _t_yMin = _pos.y + _t_rect.yMin * _t_scale.y;
            float _t_yMax = _pos.y + _t_rect.yMax * _t_scale.y;
            return _t_xMin >= _parentRect.xMin && _t_xMax <= _parentRect.xMax
                && _t_yMin >= _parentRect.yMin && _t_yMax <= _parentRect.yMax;
        }
    }
}
