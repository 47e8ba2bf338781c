/*
 * Flies a burst of pooled resource models from a world point to a UI target, then plays an icon
 * animation on the target. The constructor hooks _update into the per-frame message.
 * startAnimation spawns partCount parts with random start delays, spin and outward drift. Each
 * frame, the target's UI position is turned into a world point in front of the control camera, and
 * every part moves in two phases: it drifts outward while heading there, then flies straight in.
 * Landed parts go back to the bubble factory, and once none remain the handler is unregistered.
 * ResourcesPartCache pools the instances under the building root.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class ResourcesPartAnimation
    {
        /// <summary>
        /// Live parts; each is removed when it lands, or all at once when the target disappears.
        /// </summary>
        private List<Part> coins = new List<Part>();

        //大概时间
        float generateTime = 0.5f;

        /// <summary>
        /// Kept as a float and compared against whole numbers in GetAnimationName to choose the
        /// landing clip.
        /// </summary>
        float partCount = 10.0f;

        /// <summary>
        /// Shared start point for every part, assigned from the argument of startAnimation.
        /// </summary>
        Vector3 sourcePos;
        Transform targetTransform;
        /// <summary>
        /// Recomputed every frame from targetTransform.
        /// </summary>
        Vector3 targetPos;

        /// <summary>
        /// Spin of 720 degrees per second about Y, added to each visible part every frame.
        /// </summary>
        Vector3 rotatingSpeed = new Vector3(0, 720, 0);
        Vector3 startRotating;
        public ResourcesPartAnimation(int _count)
        {
            partCount = _count;
            // Registered once here; stopAnimation removes the handler.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, new MsgCallBack(_update));
        }

        //生成物品
        public ResourcesPart createResourcesPart(Vector3 pos, ResourcesBubbleIndex model, Vector3 rotating)
        {
            // The trail is disabled so no streak shows as the part appears; _update re-enables it
            // once the part enters its second phase.
            ResourcesPart rp = Singleton<BuildingBubbleMgr>.instance.bubbleFactory.PopItem(model, pos, rotating, null);
            //绘制拖尾
            TrailRenderer tr = rp.PartModel.GetComponentInChildren<TrailRenderer>();
            if (tr != null)
            {
                tr.enabled = false;
            }

            return rp;
        }

        //开始动画
        public void startAnimation(Vector3 starPos, Transform _targetTransform, ResourcesBubbleIndex model)
        {
            // Resets the clock that each part's start delay is compared against.
            generateTime = 0;
            targetTransform = _targetTransform;
            for (int i = 0; i < partCount; i++)
            {
                Part coin = new Part();
                // Each part waits 0 to 0.2 s, which staggers the burst.
                coin.starTime = UnityEngine.Random.Range(0, 0.2f);

                startRotating = new Vector3(0, UnityEngine.Random.Range(0f, 360f), 0);
                ResourcesPart rp = createResourcesPart(starPos, model, startRotating);

                // The drift direction points to a random side and never downward in XY;
                // randomSpeedMax sets how far the part drifts that way, up to 3 units.
                coin.randomDirection = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(0f, 1f), 0).normalized;
                coin.randomSpeedMax = UnityEngine.Random.Range(0f, 3f);
                sourcePos = starPos;
                coin.mTransform = rp.PartModel.transform;
                coin.index = rp.ModelIndex;

                coin.trailRenderer = coin.mTransform.GetComponentInChildren<TrailRenderer>();

                coins.Add(coin);

            }

            isStart = true;
        }

        //心跳数据
        void _update(object _objs)
        {
            if (!isStart)
            {
                return;
            }
            if (targetTransform != null )
            {
                // The target's screen point from the UI camera is unprojected through the control
                // camera, then pushed along that camera's forward axis by 0.9 of its distance to
                // the source.
                targetPos = Singleton<WCGGame>.instance.mainCamera.uiCamera.WorldToScreenPoint(targetTransform.position);
                targetPos = WCGCameraController.instance.controlCamera.ScreenToWorldPoint(targetPos);
                targetPos += WCGCameraController.instance.controlCamera.transform.forward * Vector3.Distance(WCGCameraController.instance.controlCamera.transform.position, sourcePos) * 0.9f;
            }
            else
            {

                // With no target, every part is returned at once; returning the last one stops the
                // animation.
                for (int i = coins.Count - 1; i >= 0; i--)
                {
                    Part coin = coins[i];
                    coins.RemoveAt(i);
                    pushBackPartCacheItem(coin.index, coin.mTransform.gameObject);

                }
                return;

            }
            if (coins.Count > 0)
            {
                generateTime += Time.deltaTime;

                // Iterates backward so RemoveAt does not shift parts that are not yet visited.
                for (int i = coins.Count - 1; i >= 0; i--)
                {
                    Part obj = coins[i];
                    if (generateTime >= obj.starTime)
                    {

                        GarvaFen.ALUGUICommon.setGameObjEnable(obj.mTransform.gameObject, true);
                        if (obj.trailRenderer != null && obj.mMoveTime > 0.1f)
                        {
                            obj.trailRenderer.enabled = true;
                        }
                        // Phase one runs mMoveTime from 0 to 0.1 at a quarter of real time, about
                        // 0.4 s. Phase two runs from 0.1 to 1 at twice real time, about 0.45 s.
                        if (obj.mMoveTime > 0.1f)
                        {
                            if (!obj.isChange)
                            {
                                obj.isChange = true;
                                // Captures the switch point so that phase two starts where phase
                                // one left off.
                                obj.changeStartPos = obj.mTransform.position;
                            }

                            // (mMoveTime - 0.1) / 0.9 maps phase two onto 0..1; for example,
                            // mMoveTime 0.55 puts the part halfway to the target.
                            obj.mTransform.position = Vector3.Lerp(obj.changeStartPos, targetPos, (obj.mMoveTime - 0.1f) / 0.9f);

                            obj.mMoveTime += Time.deltaTime * 2f;
                        }
                        else
                        {
                            // Moves mMoveTime of the way toward the target, plus an outward offset
                            // that grows to randomSpeedMax by 0.1; at 0.05 the part is 5% of the
                            // way there and half its offset out.
                            obj.mTransform.position = Vector3.Lerp(sourcePos, targetPos, obj.mMoveTime) + obj.randomDirection * Mathf.Lerp(0, obj.randomSpeedMax, obj.mMoveTime / 0.1f);

                            obj.mMoveTime += Time.deltaTime / 4.0f;
                        }
                        obj.mTransform.eulerAngles += rotatingSpeed * Time.deltaTime;
                        //直到最后状态
                        if (obj.mMoveTime >= 1.0f)
                        {


                            // A landed part is removed and returned to the factory, which may stop
                            // the animation if the list is now empty.
                            coins.RemoveAt(i);
                            pushBackPartCacheItem(obj.index, obj.mTransform.gameObject);
                            // When the part at index 0 lands, the target's Animation plays a clip
                            // chosen by part count, if the component exists and is idle.
                            if (i == 0)
                            {

                                Animation animation = targetTransform.GetComponent<Animation>();

                                if (animation != null && !animation.isPlaying)
                                {
                                    animation.Play(GetAnimationName());

                                }

                            }
                        }
                    }
                }
            }
        }

        private string GetAnimationName()
        {
            // 3 to 5 parts map to ResIcon_1, 6 or 7 to ResIcon_2, 10 or 12 to ResIcon_3, and 15 to
            // ResIcon_4; any other count, such as 8, falls back to ResIcon_1.
            if (partCount == 3 || partCount == 4 || partCount == 5)
            {
                return "ResIcon_1";
            }
            else if (partCount == 6 || partCount == 7)
            {
                return "ResIcon_2";
            }
            else if (partCount == 10 || partCount == 12)
            {
                return "ResIcon_3";
            }
            else if (partCount == 15)
            {
                return "ResIcon_4";
            }
            return "ResIcon_1";
        }

        //结束动画
        private void pushBackPartCacheItem(ResourcesBubbleIndex index, GameObject go)
        {
            // The object is hidden before it goes back to the factory, and the animation stops as
            // soon as no parts remain.
            GarvaFen.ALUGUICommon.setGameObjDisable(go);
            Singleton<BuildingBubbleMgr>.instance.bubbleFactory.PushBackPartCacheItem(index, go);
            if (coins.Count <= 0)
            {
                stopAnimation();
            }
        }


        bool isStart = false;
        public void stopAnimation()
        {
            isStart = false;
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, new MsgCallBack(_update));

        }
        /// <summary>
        /// Per-part motion state, read and advanced each frame by _update.
        /// </summary>
        private class Part
        {
            //移动总时间
            public float mMoveTime = 0.0f;
            //开始时间
            public float starTime = 0.0f;

            public Transform mTransform;

            //行动模式
            public ResourcesBubbleIndex index;

            //方向
            public Vector3 randomDirection;
            //移动偏移量
            public float randomSpeedMax;

            //是否转换
            public bool isChange = false;
            //转换坐标
            public Vector3 changeStartPos;

            //拖尾
            public TrailRenderer trailRenderer;
        }
    }


    /// <summary>
    /// Pools GameObject instances built from a template for the resource parts, and registers
    /// itself with the resource module at construction so it can be discarded through
    /// SLGResCacheInterface.
    /// </summary>
    public class ResourcesPartCache : GarvaFen._AALCacheController<GameObject, GameObject>, SLGResCacheInterface
    {
        public ResourcesPartCache() : base(1, 100)
        {
            SLGGameResModule.instance.AddResCache(this);
        }

        protected override string _warningTxt
        {
            get
            {
                return "ResourcesPartCache";
            }
        }

        protected override GameObject _createItem(GameObject _template)
        {
            if (null == _template)
            {
                return null;
            }

            // New instances sit under the building root with their local position, rotation and
            // scale reset.
            GameObject item = GameObject.Instantiate(_template);
            item.transform.transform.SetParent(BuildingBubbleMgr.buildingRoot.transform);
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            item.transform.localRotation = Quaternion.identity;
            return item;
        }

        protected override void _discardItem(GameObject _item)
        {
            if (null == _item || null == _item.transform)
            {
                return;
            }
            GarvaFen.ALCommon.releaseGameObj(_item);
        }

        protected override void _onInit(GameObject _template)
        {
            if (null == _template || null == _template.transform)
            {
                return;
            }
        }

        /// <summary>
        /// Items returned to the pool are disabled.
        /// </summary>
        protected override void _resetItem(GameObject _item)
        {
            if (null == _item || null == _item.transform)
            {
                return;
            }

            GarvaFen.ALUGUICommon.setGameObjEnable(_item, false);
        }

        /// <summary>
        /// Explicit interface member that forwards to the base class discard.
        /// </summary>
        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}
