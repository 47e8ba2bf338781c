/*
 * Holds two layout components for UI children. ScrollGrid places its active children on a grid
 * whenever SetDirty is called. WrapContent treats its active children as pages and slides itself
 * horizontally so the chosen page sits at its parent's origin. Drags move it directly, the drag
 * end picks a neighbouring page through _moveTo, Update eases toward the target each frame, and
 * _onArrive commits the new index and fires the callback. The page list is rebuilt from the
 * children before each lookup that needs it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 格子布局：把自己下面显示着的子节点按格子大小排开(每行 maxPerLine 个，0 为排成一行)
/// </summary>
public partial class ScrollGrid
{
    /// <summary>格子宽</summary>
    public float cellWidth = 100f;

    /// <summary>格子高</summary>
    public float cellHeight = 100f;

    /// <summary>每行的格子数，0 为全部排成一行</summary>
    public int maxPerLine = 0;

    /// <summary>
    /// 子节点的显示或数量变了：马上按现在显示着的子节点重新排列
    /// </summary>
    public void SetDirty()
    {
        Reposition();
    }

    private void Reposition()
    {
        // Counts only active children, so a hidden child leaves no gap.
        int _t_index = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform _t_child = transform.GetChild(i);
            if (!_t_child.gameObject.activeSelf)
            {
                continue;
            }

            // Example: with maxPerLine 3, the fifth active child (index 4) goes to column 1, row
            // 1. With the default cell size it is placed at (100, -100); rows go downward as y
            // falls.
            int _t_x = maxPerLine > 0 ? _t_index % maxPerLine : _t_index;
            int _t_y = maxPerLine > 0 ? _t_index / maxPerLine : 0;
            _t_child.localPosition = new Vector3(_t_x * cellWidth, -_t_y * cellHeight, _t_child.localPosition.z);
            _t_index++;
        }
    }
}

/// <summary>
/// 翻页居中：自己下面显示着的子节点是一页一页的内容，总是把当前页移到中间(自己的原点对着父节点的原点)。
/// 拖动结束时先报出拖动的总偏移(OnOffsetChange)，再按方向翻到相邻的一页；
/// 开始移向另一页时报出原来的页(OnOldIndexChange)，到位后报出新的页(OnCurIndexChange)
/// </summary>
public partial class WrapContent : IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>居中移动的快慢：每秒靠近剩余距离的倍数</summary>
    public float springStrength = 8f;

    /// <summary>到位后的页序号</summary>
    public Action<int> OnCurIndexChange;

    /// <summary>开始移动时原来的页序号</summary>
    public Action<int> OnOldIndexChange;

    /// <summary>拖动结束时的总偏移(向左为负)</summary>
    public Action<float> OnOffsetChange;

    /// <summary>
    /// Active children, rebuilt by _refreshItems. A page's position in this list is its page index.
    /// </summary>
    private List<Transform> _m_lItems = new List<Transform>();
    private int _m_iCurIndex;
    private int _m_iTargetIndex;
    private float _m_fTargetX;
    private bool _m_bMoving;
    private float _m_fTotalDelta;

    /// <summary>
    /// 页的显示或数量变了：重新收集页，当前页记为 _index
    /// </summary>
    public void SetDirtyByIndex(int _index)
    {
        _refreshItems();
        // Only records the index; nothing moves until a drag or a CenterOn call.
        _m_iCurIndex = _clampIndex(_index);
    }

    /// <summary>
    /// 不经移动，直接把第 _index 页放到中间
    /// </summary>
    public void SetGridByIndex(int _index)
    {
        _refreshItems();
        _m_bMoving = false;
        _m_iCurIndex = _clampIndex(_index);
        if (_m_iCurIndex < _m_lItems.Count)
        {
            // Moving this object by minus the page's x puts that page at the parent origin.
            _setX(-_m_lItems[_m_iCurIndex].localPosition.x);
        }
    }

    /// <summary>
    /// 移动到这一页并把它放到中间(不是这里的页则不动)
    /// </summary>
    public void CenterOn(RectTransform _target)
    {
        if (null == _target)
        {
            return;
        }

        // If the page is not in the cached list, the list is rebuilt once before giving up.
        int _t_index = _m_lItems.IndexOf(_target);
        if (_t_index < 0)
        {
            _refreshItems();
            _t_index = _m_lItems.IndexOf(_target);
            if (_t_index < 0)
            {
                return;
            }
        }
        _moveTo(_t_index);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Grabbing stops any easing in progress. The target index is dropped and the current index
        // stays unchanged.
        _m_bMoving = false;
        _m_fTotalDelta = 0f;
    }

    public void OnDrag(PointerEventData eventData)
    {
        _m_fTotalDelta += eventData.delta.x;
        _setX(transform.localPosition.x + eventData.delta.x);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // A total offset of exactly 0 counts as leftward and heads to the next page.
        float _t_delta = _m_fTotalDelta;
        _m_fTotalDelta = 0f;
        if (null != OnOffsetChange)
        {
            OnOffsetChange(_t_delta);
        }

        _refreshItems();
        if (_m_lItems.Count == 0)
        {
            return;
        }
        // 向左拖翻到下一页，向右拖翻到上一页，两头不再翻，移回当前页
        int _t_next = _t_delta <= 0 ? _m_iCurIndex + 1 : _m_iCurIndex - 1;
        // Clamping at the ends sends the move back to the current page.
        _moveTo(_clampIndex(_t_next));
    }

    void Update()
    {
        if (!_m_bMoving)
        {
            return;
        }

        float _t_x = transform.localPosition.x;
        // Each frame covers this fraction of the remaining distance; with springStrength 8 at 60
        // fps the step is about 0.13. A step of 1 or more, as on a long frame, or a gap under 1
        // unit snaps straight to the target. Unscaled time keeps the easing going while the time
        // scale is 0.
        float _t_step = springStrength * Time.unscaledDeltaTime;
        if (_t_step >= 1f || Mathf.Abs(_m_fTargetX - _t_x) < 1f)
        {
            _setX(_m_fTargetX);
            _onArrive();
            return;
        }
        _setX(_t_x + (_m_fTargetX - _t_x) * _t_step);
    }

    private void _moveTo(int _index)
    {
        if (_index < 0 || _index >= _m_lItems.Count)
        {
            return;
        }

        // Fires with the current index even when the target is the same page.
        if (null != OnOldIndexChange)
        {
            OnOldIndexChange(_m_iCurIndex);
        }
        _m_iTargetIndex = _index;
        _m_fTargetX = -_m_lItems[_index].localPosition.x;
        _m_bMoving = true;
        // When the page is already within 1 unit, arrival happens at once, so OnCurIndexChange
        // fires inside this call.
        if (Mathf.Abs(_m_fTargetX - transform.localPosition.x) < 1f)
        {
            _setX(_m_fTargetX);
            _onArrive();
        }
    }

    private void _onArrive()
    {
        _m_bMoving = false;
        _m_iCurIndex = _m_iTargetIndex;
        if (null != OnCurIndexChange)
        {
            OnCurIndexChange(_m_iCurIndex);
        }
    }

    private void _refreshItems()
    {
        _m_lItems.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform _t_child = transform.GetChild(i);
            if (_t_child.gameObject.activeSelf)
            {
                _m_lItems.Add(_t_child);
            }
        }
    }

    private int _clampIndex(int _index)
    {
        // With no pages, Count - 1 is -1 and the result is 0. Callers then check that result
        // against Count.
        if (_index >= _m_lItems.Count)
        {
            _index = _m_lItems.Count - 1;
        }
        return _index < 0 ? 0 : _index;
    }

    private void _setX(float _x)
    {
        Vector3 _t_pos = transform.localPosition;
        transform.localPosition = new Vector3(_x, _t_pos.y, _t_pos.z);
    }
}
