/*
 * Keeps a scrolling list light by showing only enough copies of one template row to cover the
 * viewport plus one spare, while the data can have any count of rows. On first use, _setup binds
 * to the ScrollRect on the same object, hides content's first child as the template and subscribes
 * _onScroll. Callers set count, and optionally firstIndex, and then call Init. After that,
 * _onScroll moves rows from one end to the other and shifts content by the moved row's size, so
 * what is on screen does not jump. Rows that are no longer needed go into a pool instead of being
 * destroyed, and subclasses supply the axis-specific sizes and positions.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 无限滚动列表: 列表项由 content 下第一个子物体复制, 只保留铺满可视区(再多一项)所需的项;
    /// 滚动时移出可视区一端的项挪到另一端并换成新的序号(SetNewItemSize 刷新其内容与尺寸), content 随之补偿位置.
    /// 沿滚动方向的尺寸与坐标换算由子类给出(纵向/横向).
    /// </summary>
    public abstract class InfiniteScroll : MonoBehaviour
    {
        /// <summary>列表项总数</summary>
        protected int count;
        protected ScrollRect scrollRect;
        protected RectTransform content;
        /// <summary>显示中的列表项, 按显示顺序; items[0] 显示序号 firstIndex</summary>
        protected List<RectTransform> items = new List<RectTransform>();
        protected int firstIndex;

        /// <summary>
        /// Inactive rows that _putItem has given back; _takeItem uses the last one here before it
        /// instantiates a new copy.
        /// </summary>
        private List<RectTransform> _m_lPool = new List<RectTransform>();
        /// <summary>
        /// Always sibling 0 under content and kept inactive, which is why recycled rows are
        /// inserted at sibling index 1 rather than 0.
        /// </summary>
        private RectTransform _m_rtTemplate;

        protected abstract float GetSpacing();
        protected abstract float GetSize(RectTransform item);
        protected abstract float GetDimension(Vector2 vector);
        protected abstract Vector2 GetVector(float value);
        protected abstract float GetPos(RectTransform item);
        protected abstract int OneOrMinusOne();
        protected abstract void SetNewItemSize(RectTransform _transform, int _itemIdx, bool _isInit = true);

        /// <summary>
        /// Binds once: after content is set, every later call returns true at once, so the scroll
        /// listener is added only one time. It returns false when there is no ScrollRect or content
        /// has no child to use as a template, and every public method then does nothing.
        /// </summary>
        private bool _setup()
        {
            if (null != content)
                return true;
            scrollRect = GetComponent<ScrollRect>();
            if (null == scrollRect || null == scrollRect.content || scrollRect.content.childCount == 0)
                return false;
            content = scrollRect.content;
            _m_rtTemplate = (RectTransform)content.GetChild(0);
            _m_rtTemplate.gameObject.SetActive(false);
            scrollRect.onValueChanged.AddListener(_onScroll);
            return true;
        }

        private float _viewLength()
        {
            RectTransform _t_view = null != scrollRect.viewport ? scrollRect.viewport : (RectTransform)transform;
            return GetDimension(_t_view.rect.size);
        }

        /// <summary>
        /// 从 firstIndex 起用列表项铺满可视区
        /// </summary>
        public void Init()
        {
            if (!_setup())
                return;
            // Clamps firstIndex into 0..count-1. When count is 0, Min gives -1 and Max lifts it to
            // 0; no row is filled and the trim loop below pools every row.
            firstIndex = Mathf.Max(0, Mathf.Min(firstIndex, count - 1));
            float _t_filled = 0;
            int _t_used = 0;
            // Because of the "<=", rows are added until their total size exceeds the view. For
            // example, with a 500 view and 120 rows, the total goes 0, 120, 240, 360 and 480, each
            // still within 500, so 5 rows are placed and the total ends at 600.
            while (firstIndex + _t_used < count && _t_filled <= _viewLength())
            {
                // Rows already shown are reused in order. Otherwise _takeItem appends a new one to
                // items, so items[_t_used] stays in step with _t_used.
                RectTransform _t_item = _t_used < items.Count ? items[_t_used] : _takeItem();
                SetNewItemSize(_t_item, firstIndex + _t_used, true);
                _t_filled += GetSize(_t_item);
                _t_used++;
            }
            // One extra row beyond the filled view, so that there is a spare to rotate in as soon
            // as the user scrolls.
            if (firstIndex + _t_used < count)
            {
                RectTransform _t_item = _t_used < items.Count ? items[_t_used] : _takeItem();
                SetNewItemSize(_t_item, firstIndex + _t_used, true);
                _t_used++;
            }
            // Returns surplus rows from the end to the pool, for example when count has shrunk
            // since the last Init.
            while (items.Count > _t_used)
                _putItem(items.Count - 1);
        }

        /// <summary>
        /// 收起所有列表项, 回到开头
        /// </summary>
        public void ClearAll()
        {
            if (!_setup())
                return;
            while (items.Count > 0)
                _putItem(items.Count - 1);
            firstIndex = 0;
            content.anchoredPosition = Vector2.zero;
        }

        /// <summary>
        /// 显示到最后一项
        /// </summary>
        public void MoveToBottom()
        {
            if (!_setup() || count == 0)
                return;
            int _t_shown = items.Count;
            // Only rebuilds when the last shown index is before count-1. For example, with count
            // 50, 6 rows shown and firstIndex 0, firstIndex becomes 44 and Init refills rows 44 to
            // 49.
            if (firstIndex + _t_shown < count)
            {
                firstIndex = Mathf.Max(0, count - _t_shown);
                Init();
            }
            float _t_length = 0;
            for (int i = 0; i < items.Count; i++)
                _t_length += GetSize(items[i]);
            // Scrolls to the sum of the shown rows' GetSize, minus one GetSpacing, minus the view
            // length. The result is clamped at 0, so a list shorter than the view stays at its
            // start.
            content.anchoredPosition = GetVector(Mathf.Max(0, _t_length - GetSpacing() - _viewLength()));
        }

        /// <summary>
        /// Runs on every ScrollRect value change. Each loop keeps at least one row, and each loop
        /// stops at its end of the data, either at firstIndex 0 or at the last index, count-1.
        /// </summary>
        private void _onScroll(Vector2 _pos)
        {
            // 首项完全移出可视区: 挪到末尾显示下一个序号
            while (items.Count > 1 && firstIndex + items.Count < count && GetPos(items[0]) > GetSize(items[0]))
            {
                RectTransform _t_item = items[0];
                // Read before SetNewItemSize, which may resize the row for its new index; the
                // content shift must use the height the row had while it was at the top.
                float _t_size = GetSize(_t_item);
                items.RemoveAt(0);
                items.Add(_t_item);
                _t_item.SetAsLastSibling();
                firstIndex++;
                // The index one past the previous last row, because firstIndex has already been
                // increased.
                SetNewItemSize(_t_item, firstIndex + items.Count - 1, false);
                // Pulls content back by the removed row's size, so the remaining rows keep their
                // screen positions.
                content.anchoredPosition -= GetVector(_t_size);
            }
            // 首项之前露出空白: 把末项挪到开头显示上一个序号
            while (items.Count > 1 && firstIndex > 0 && GetPos(items[0]) < 0)
            {
                RectTransform _t_item = items[items.Count - 1];
                items.RemoveAt(items.Count - 1);
                items.Insert(0, _t_item);
                // Index 1 puts the row first among the visible rows, behind the hidden template at
                // index 0.
                _t_item.SetSiblingIndex(1);
                firstIndex--;
                SetNewItemSize(_t_item, firstIndex, false);
                // The size here is read after SetNewItemSize, because the content must make room
                // for the row's new content above the others.
                content.anchoredPosition += GetVector(GetSize(_t_item));
            }
        }

        /// <summary>
        /// Always activates the row, makes it the last sibling and appends it to items, so callers
        /// need not add it themselves.
        /// </summary>
        private RectTransform _takeItem()
        {
            RectTransform _t_item;
            if (_m_lPool.Count > 0)
            {
                _t_item = _m_lPool[_m_lPool.Count - 1];
                _m_lPool.RemoveAt(_m_lPool.Count - 1);
            }
            else
            {
                _t_item = Instantiate(_m_rtTemplate.gameObject, content).GetComponent<RectTransform>();
            }
            _t_item.gameObject.SetActive(true);
            _t_item.SetAsLastSibling();
            items.Add(_t_item);
            return _t_item;
        }

        /// <summary>
        /// Hides the row and pools it without destroying it; the row's content is left as it was
        /// until SetNewItemSize is called on it again.
        /// </summary>
        private void _putItem(int _index)
        {
            RectTransform _t_item = items[_index];
            items.RemoveAt(_index);
            _t_item.gameObject.SetActive(false);
            _m_lPool.Add(_t_item);
        }
    }
}
