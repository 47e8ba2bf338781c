using UnityEngine;

namespace UnityEngine.UI
{
    [DisallowMultipleComponent, AddComponentMenu("UI/Loop Vertical Scroll Rect", 51)]
    public class LoopVerticalScrollRect : LoopScrollRect
    {
        /// <summary>
        /// Height one item takes along the scroll axis, spacing included. With a grid layout every
        /// row uses the cell height, so items in a grid need not report a preferred height.
        /// </summary>
        protected override float GetSize(RectTransform item)
        {
            float num = this.contentSpacing;
            if (this.m_GridLayout != null)
            {
                num += this.m_GridLayout.cellSize.y;
            }
            else
            {
                num += LayoutUtility.GetPreferredHeight(item);
            }
            return num;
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
            // Only a fixed column count fits one grid row per scroll step. Other constraints are
            // logged but still run.
            if (component != null && component.constraint != GridLayoutGroup.Constraint.FixedColumnCount)
            {
                Debug.LogError("[LoopHorizontalScrollRect] unsupported GridLayoutGroup constraint");
            }
        }

        /// <summary>
        /// Returns true if any item was added or removed. Adding continues until the summed height
        /// covers the gap, or until a call returns 0 (nothing to add). Example: view bottom -500,
        /// content bottom -300, items 80 high gives three adds (80, 160, 240).
        /// </summary>
        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool flag = false;
            if (viewBounds.min.y < contentBounds.min.y)
            {
                float num = this.NewItemAtEnd();
                float num2 = num;
                while (num > 0f && viewBounds.min.y < contentBounds.min.y - num2)
                {
                    num = this.NewItemAtEnd();
                    num2 += num;
                }
                if (num2 > 0f)
                {
                    flag = true;
                }
            }
            else if (viewBounds.min.y > contentBounds.min.y + this.threshold)
            {
                float num3 = this.DeleteItemAtEnd();
                float num4 = num3;
                while (num3 > 0f && viewBounds.min.y > contentBounds.min.y + this.threshold + num4)
                {
                    num3 = this.DeleteItemAtEnd();
                    num4 += num3;
                }
                if (num4 > 0f)
                {
                    flag = true;
                }
            }
            // The top edge mirrors the bottom, using NewItemAtStart and DeleteItemAtStart.
            if (viewBounds.max.y > contentBounds.max.y)
            {
                float num5 = this.NewItemAtStart();
                float num6 = num5;
                while (num5 > 0f && viewBounds.max.y > contentBounds.max.y + num6)
                {
                    num5 = this.NewItemAtStart();
                    num6 += num5;
                }
                if (num6 > 0f)
                {
                    flag = true;
                }
            }
            else if (viewBounds.max.y < contentBounds.max.y - this.threshold)
            {
                float num7 = this.DeleteItemAtStart();
                float num8 = num7;
                while (num7 > 0f && viewBounds.max.y < contentBounds.max.y - this.threshold - num8)
                {
                    num7 = this.DeleteItemAtStart();
                    num8 += num7;
                }
                if (num8 > 0f)
                {
                    flag = true;
                }
            }
            return flag;
        }
    }
}
