// Stand-in for the LoopScrollRect UI extension (the base of src/UnityEngine/UI/LoopVerticalScrollRect.cs): a scroll rect that keeps only
// the items near its view as children of its content, made from itemPrefab, and adds or removes them at both ends as the view moves.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LoopScrollRect : ScrollRect
    {
        /// <summary>What each item is made from.</summary>
        public GameObject itemPrefab;
        /// <summary>How many items there are; the content shows those from itemTypeStart to itemTypeEnd.</summary>
        public int totalCount;
        /// <summary>How far beyond the view items are kept before they are removed.</summary>
        public float threshold = 100f;

        protected int itemTypeStart, itemTypeEnd;
        protected int directionSign;
        protected float contentSpacing;
        protected GridLayoutGroup m_GridLayout;

        protected abstract float GetSize(RectTransform item);
        protected abstract float GetDimension(Vector2 vector);
        protected abstract Vector2 GetVector(float value);
        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        protected override void Awake()
        {
            base.Awake();
            if (content == null) return;
            m_GridLayout = content.GetComponent<GridLayoutGroup>();
            if (m_GridLayout != null) contentSpacing = GetDimension(m_GridLayout.spacing);
            else
            {
                var group = content.GetComponent<HorizontalOrVerticalLayoutGroup>();
                if (group != null) contentSpacing = group.spacing;
            }
        }

        protected virtual void LateUpdate()
        {
            if (content != null) UpdateItems(GetViewBounds(), GetContentBounds());
        }

        RectTransform MakeItem(bool atEnd)
        {
            var item = (RectTransform)Instantiate(itemPrefab, content, false).transform;
            if (!atEnd) item.SetAsFirstSibling();
            return item;
        }

        /// <summary>Adds the next item after the last one; returns its size along the scroll axis, 0 when there is none.</summary>
        protected float NewItemAtEnd()
        {
            if (itemPrefab == null || itemTypeEnd >= totalCount) return 0f;
            itemTypeEnd++;
            float size = GetSize(MakeItem(true));
            content.sizeDelta += GetVector(size);
            return size;
        }

        protected float NewItemAtStart()
        {
            if (itemPrefab == null || itemTypeStart <= 0) return 0f;
            itemTypeStart--;
            float size = GetSize(MakeItem(false));
            content.sizeDelta += GetVector(size);
            content.anchoredPosition += GetVector(size) * directionSign;
            return size;
        }

        /// <summary>Removes the last item; returns its size along the scroll axis, 0 when there is none.</summary>
        protected float DeleteItemAtEnd()
        {
            if (itemTypeEnd <= itemTypeStart || content.childCount == 0) return 0f;
            var item = (RectTransform)content.GetChild(content.childCount - 1);
            float size = GetSize(item);
            itemTypeEnd--;
            item.SetParent(null);
            DestroyImmediate(item.gameObject);
            content.sizeDelta -= GetVector(size);
            return size;
        }

        protected float DeleteItemAtStart()
        {
            if (itemTypeEnd <= itemTypeStart || content.childCount == 0) return 0f;
            var item = (RectTransform)content.GetChild(0);
            float size = GetSize(item);
            itemTypeStart++;
            item.SetParent(null);
            DestroyImmediate(item.gameObject);
            content.sizeDelta -= GetVector(size);
            content.anchoredPosition -= GetVector(size) * directionSign;
            return size;
        }
    }
}
