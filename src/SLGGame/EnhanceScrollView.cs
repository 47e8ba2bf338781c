using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One door of the activity altar's carousel (EnhanceScrollView). The view places it along
    /// its curves; the subclass sets its drawing order and its look when centred.
    /// </summary>
    public class EnhanceItem : MonoBehaviour
    {
        /// <summary>The altar door this item shows (the key of ActivityMgr.activityAltarDic).</summary>
        public EnumActivityAltarType doorType;

        /// <summary>Position of the item in the view's list, set by the view.</summary>
        internal int itemIndex;

        private void Start()
        {
            OnStart();
        }

        protected virtual void OnStart()
        {
        }

        /// <summary>A click brings this door to the centre.</summary>
        protected void OnClickEnhanceItem()
        {
            if (EnhanceScrollView.Instance != null)
            {
                EnhanceScrollView.Instance.SetHorizontalTargetItemIndex(this);
            }
        }

        /// <summary>
        /// Places the item: its x on the view's line, its scale, then its drawing order.
        /// </summary>
        internal void UpdateScrollViewItems(float _xValue, float _yValue, float _scaleValue, float _depthCurveValue, int _depthFactor, float _itemCount)
        {
            transform.localPosition = new Vector3(_xValue, _yValue, 0);
            transform.localScale = new Vector3(_scaleValue, _scaleValue, 1);
            SetItemDepth(_depthCurveValue, _depthFactor, _itemCount);
        }

        protected virtual void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
        {
        }

        public virtual void SetSelectState(bool isCenter)
        {
        }
    }

    /// <summary>
    /// Carousel of the activity altar's doors. Each item sits at a point of a looping track
    /// (0..1); the curves map the point to x, scale and drawing depth, the centred item at 0.5.
    /// Dragging moves the track; on release, or on a click, it slides to the nearest item and the
    /// centred door is sent as ACTIVITY_DRAW_DOOR (its door type, boxed int).
    /// </summary>
    public class EnhanceScrollView : MonoBehaviour
    {
        private static EnhanceScrollView _g_instance;

        public static EnhanceScrollView Instance
        {
            get { return _g_instance; }
        }

        public AnimationCurve scaleCurve;
        public AnimationCurve positionCurve;
        public AnimationCurve depthCurve;
        /// <summary>Half width of the track in local units: x = (positionCurve - 0.5) * 2 * width.</summary>
        public float width = 400f;
        public float yPositionValue = 0f;
        /// <summary>Seconds a slide to the target item takes.</summary>
        public float lerpDuration = 0.2f;
        /// <summary>Track movement per pixel of drag.</summary>
        public float dragFactor = 0.001f;
        public int depthFactor = 5;
        public List<EnhanceItem> listEnhanceItems = new List<EnhanceItem>();
        public UDragEnhanceView dragEnhanceView;

        private float curHorizontalValue = 0.5f;
        private float originHorizontalValue = 0.5f;
        private float targetHorizontalValue = 0.5f;
        private float lerpTimer = 0f;
        private bool canChangeItem = true;
        private EnhanceItem curCenterItem;

        private void Awake()
        {
            _g_instance = this;
        }

        private void OnDestroy()
        {
            if (_g_instance == this)
            {
                _g_instance = null;
            }
        }

        private void Start()
        {
            for (int i = 0; i < listEnhanceItems.Count; i++)
            {
                listEnhanceItems[i].itemIndex = i;
            }
            if (dragEnhanceView != null)
            {
                dragEnhanceView.SetScrollView(this);
            }
            UpdateEnhanceScrollView(curHorizontalValue);
        }

        private void Update()
        {
            if (canChangeItem)
            {
                return;
            }
            lerpTimer += Time.deltaTime;
            float t = lerpDuration > 0 ? Mathf.Clamp01(lerpTimer / lerpDuration) : 1f;
            curHorizontalValue = Mathf.Lerp(originHorizontalValue, targetHorizontalValue, t);
            UpdateEnhanceScrollView(curHorizontalValue);
            if (t >= 1f)
            {
                canChangeItem = true;
            }
        }

        /// <summary>Track point of item i when the track is at _fValue: item 0 sits at _fValue.</summary>
        private float GetItemPoint(int _index, float _fValue)
        {
            int count = listEnhanceItems.Count;
            float point = _fValue + (float)_index / count;
            point -= Mathf.Floor(point);
            return point;
        }

        private float Evaluate(AnimationCurve _curve, float _point, float _default)
        {
            return _curve != null ? _curve.Evaluate(_point) : _default;
        }

        private void UpdateEnhanceScrollView(float _fValue)
        {
            int count = listEnhanceItems.Count;
            if (count == 0)
            {
                return;
            }
            EnhanceItem center = null;
            float bestDistance = float.MaxValue;
            for (int i = 0; i < count; i++)
            {
                float point = GetItemPoint(i, _fValue);
                float x = (Evaluate(positionCurve, point, point) - 0.5f) * 2f * width;
                float scale = Evaluate(scaleCurve, point, 1f);
                float depth = Evaluate(depthCurve, point, 1f - Mathf.Abs(point - 0.5f) * 2f);
                listEnhanceItems[i].UpdateScrollViewItems(x, yPositionValue, scale, depth, depthFactor, count);
                float distance = Mathf.Abs(point - 0.5f);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    center = listEnhanceItems[i];
                }
            }
            if (center != curCenterItem)
            {
                if (curCenterItem != null)
                {
                    curCenterItem.SetSelectState(false);
                }
                curCenterItem = center;
                curCenterItem.SetSelectState(true);
            }
        }

        /// <summary>Track value that puts item i at the centre (0.5).</summary>
        private float GetCenterValue(int _index)
        {
            float value = 0.5f - (float)_index / listEnhanceItems.Count;
            return value - Mathf.Floor(value);
        }

        /// <summary>
        /// Centres the door of the given type at once, without sliding or sending the door message.
        /// </summary>
        public void SetInitIndex(int _doorType)
        {
            for (int i = 0; i < listEnhanceItems.Count; i++)
            {
                if ((int)listEnhanceItems[i].doorType == _doorType)
                {
                    curHorizontalValue = GetCenterValue(i);
                    originHorizontalValue = targetHorizontalValue = curHorizontalValue;
                    canChangeItem = true;
                    UpdateEnhanceScrollView(curHorizontalValue);
                    return;
                }
            }
        }

        /// <summary>
        /// Slides the given item to the centre by the shorter way round and sends its door.
        /// </summary>
        public void SetHorizontalTargetItemIndex(EnhanceItem _item)
        {
            if (_item == null || listEnhanceItems.Count == 0)
            {
                return;
            }
            float target = GetCenterValue(_item.itemIndex);
            float delta = target - curHorizontalValue;
            delta -= Mathf.Round(delta);
            originHorizontalValue = curHorizontalValue;
            targetHorizontalValue = curHorizontalValue + delta;
            lerpTimer = 0f;
            canChangeItem = false;
            SlgMsgSend.SendMsg(SlgMsgType.ACTIVITY_DRAW_DOOR, (int)_item.doorType);
        }

        public void OnDragEnhanceViewMove(Vector2 _delta)
        {
            canChangeItem = true;
            curHorizontalValue += _delta.x * dragFactor;
            curHorizontalValue -= Mathf.Floor(curHorizontalValue);
            UpdateEnhanceScrollView(curHorizontalValue);
        }

        /// <summary>On release the view slides to the item nearest the centre.</summary>
        public void OnDragEnhanceViewEnd()
        {
            if (curCenterItem != null)
            {
                SetHorizontalTargetItemIndex(curCenterItem);
            }
        }
    }
}
