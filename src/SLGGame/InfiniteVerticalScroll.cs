/*
 * Maps the axis-neutral hooks of InfiniteScroll onto the y axis, with item size from a cached
 * LayoutElement.minHeight plus the VerticalLayoutGroup's spacing and a direction sign of 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class InfiniteVerticalScroll : InfiniteScroll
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
                spacing = content.GetComponent<VerticalLayoutGroup>().spacing;
            }
            return spacing;
        }

        /// <summary>
        /// Shares layoutElementDic with subclasses, so a minHeight set in SetNewItemSize is the one
        /// read here; e.g. minHeight 110 plus spacing 10 gives 120.
        /// </summary>
        protected override float GetSize(RectTransform item)
        {
            if (layoutElementDic == null)
                layoutElementDic = new Dictionary<RectTransform, LayoutElement>();
            if (!layoutElementDic.ContainsKey(item))
                layoutElementDic[item] = item.GetComponent<LayoutElement>();

            return layoutElementDic[item].minHeight + GetSpacing();
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.y;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(0, value);
        }

        protected override float GetPos(RectTransform item)
        {
            // Example: item y -240 and content y 200 give -40.
            return item.anchoredPosition.y + content.anchoredPosition.y;
        }

        protected override int OneOrMinusOne()
        {
            return 1;
        }

        /// <summary>
        /// Empty here; subclasses override it to set row heights.
        /// </summary>
        protected override void SetNewItemSize(RectTransform _transform, int _itemIdx, bool _isInit = true)
        {
            // 没有统一结构体的基类 暂无法使用
        }
    }
}
