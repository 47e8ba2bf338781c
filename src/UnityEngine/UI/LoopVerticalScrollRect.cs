/*
 * Gives the looping scroll rect its vertical behaviour: sizes and positions are read on the y
 * axis. Each pass, items are added or removed at either end so the content just covers the
 * viewport.
 */
using UnityEngine;

namespace UnityEngine.UI
{
    [DisallowMultipleComponent, AddComponentMenu("UI/Loop Vertical Scroll Rect", 51)]
    public class LoopVerticalScrollRect : LoopScrollRect
    {
        /// <summary>
        /// An item's size along the scroll is the spacing plus the grid cell height, or the
        /// preferred height when there is no grid. Example: spacing 10 and cell height 100 give
        /// 110.
        /// </summary>
        protected override float GetSize(RectTransform item)
        {
            float size = this.contentSpacing;
            if (this.m_GridLayout != null)
            {
                size += this.m_GridLayout.cellSize.y;
            }
            else
            {
                size += LayoutUtility.GetPreferredHeight(item);
            }
            return size;
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.y;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(0f, value);
        }

        protected override void Awake()
        {
            base.Awake();
            this.directionSign = -1;
            GridLayoutGroup component = this.content.GetComponent<GridLayoutGroup>();
            // Any other constraint only logs an error; the component keeps running.
            if (component != null && component.constraint != GridLayoutGroup.Constraint.FixedColumnCount)
            {
                Debug.LogError("[LoopHorizontalScrollRect] unsupported GridLayoutGroup constraint");
            }
        }

        /// <summary>
        /// Each end is checked on its own. If the view reaches past the content, items are added
        /// until it is covered or an add returns 0. If the content reaches more than threshold past
        /// the view, items are removed while the gap stays above threshold. Example: view min -500
        /// and content min -400 add a 110 item; -500 &lt; -510 fails, so the loop stops. Returns
        /// true if any item was added or removed.
        /// </summary>
        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            if (viewBounds.min.y < contentBounds.min.y)
            {
                float added = this.NewItemAtEnd();
                float addedTotal = added;
                // An add of 0 means no item could be added, which ends the loop even if the view
                // is still uncovered.
                while (added > 0f && viewBounds.min.y < contentBounds.min.y - addedTotal)
                {
                    added = this.NewItemAtEnd();
                    addedTotal += added;
                }
                if (addedTotal > 0f)
                {
                    changed = true;
                }
            }
            else if (viewBounds.min.y > contentBounds.min.y + this.threshold)
            {
                float removed = this.DeleteItemAtEnd();
                float removedTotal = removed;
                // Adding the running total to the threshold keeps each removal from pulling the
                // content edge inside the slack band.
                while (removed > 0f && viewBounds.min.y > contentBounds.min.y + this.threshold + removedTotal)
                {
                    removed = this.DeleteItemAtEnd();
                    removedTotal += removed;
                }
                if (removedTotal > 0f)
                {
                    changed = true;
                }
            }
            if (viewBounds.max.y > contentBounds.max.y)
            {
                float added = this.NewItemAtStart();
                float addedTotal = added;
                while (added > 0f && viewBounds.max.y > contentBounds.max.y + addedTotal)
                {
                    added = this.NewItemAtStart();
                    addedTotal += added;
                }
                if (addedTotal > 0f)
                {
                    changed = true;
                }
            }
            else if (viewBounds.max.y < contentBounds.max.y - this.threshold)
            {
                float removed = this.DeleteItemAtStart();
                float removedTotal = removed;
                while (removed > 0f && viewBounds.max.y < contentBounds.max.y - this.threshold - removedTotal)
                {
                    removed = this.DeleteItemAtStart();
                    removedTotal += removed;
                }
                if (removedTotal > 0f)
                {
                    changed = true;
                }
            }
            return changed;
        }
    }
}
