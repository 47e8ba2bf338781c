/*
 * Maps the axis-neutral hooks of InfiniteScroll onto the x axis: item size is
 * LayoutElement.minWidth plus the HorizontalLayoutGroup's spacing, and vectors, positions and the
 * direction sign are all negated.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class InfiniteHorizontalScroll : InfiniteScroll
    {
        /// <summary>
        /// -1 marks spacing as not yet read; GetSpacing fills it from the content on first use.
        /// </summary>
        float spacing = -1;

        protected Dictionary<RectTransform, LayoutElement> layoutElementDic;

        protected override float GetSpacing()
        {
            if (spacing == -1)
            {
                spacing = content.GetComponent<HorizontalLayoutGroup>().spacing;
            }
            return spacing;
        }

        protected override float GetSize(RectTransform item)
        {
            // Reads the LayoutElement on every call rather than caching it in layoutElementDic.
            return item.GetComponent<LayoutElement>().minWidth + GetSpacing();
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.x;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(-value, 0);
        }

        protected override float GetPos(RectTransform item)
        {
            // Example: item x 300 and content x -100 give -300 + 100 = -200.
            return -item.localPosition.x - content.localPosition.x;
        }

        protected override int OneOrMinusOne()
        {
            return -1;
        }

        /// <summary>
        /// Left empty, so item widths are never changed here.
        /// </summary>
        protected override void SetNewItemSize(RectTransform _transform, int _itemIdx, bool _isInit = true)
        {
            // 没有统一结构体的基类 暂无法使用
        }
    }
}
