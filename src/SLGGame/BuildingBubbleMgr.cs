/*
 * Keeps one bubble per building uid over the city buildings and parents every bubble under a
 * shared root object that is stretched over the main city root. Init must run first: it builds the
 * static root once, preloads the factory's bubbles and subscribes to the building-change and
 * resource-collect messages. Release undoes this by removing all bubbles, discarding the factory
 * and unsubscribing the same handlers. Uids queued with AddNeedBuildingBubbleUid get their bubbles
 * in InitData. After that, change messages rebuild a single building's bubble, and collect
 * messages drop or swap bubbles and start resource animations that fly to the main UI. Position
 * updates, showing and hiding, and click routing are all driven by the caller.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 建筑气泡管理类
    /// 
    /// 气泡的创建管理功能
    /// </summary>
    public class BuildingBubbleMgr : Singleton<BuildingBubbleMgr>
    {


        /// <summary>
        /// 气泡工厂出品类
        /// </summary>
        public BuildingBubbleFactory bubbleFactory;
        /// <summary>
        /// 气泡列表
        /// </summary>
        private Dictionary<long, BuildingBubble> bubbleDict;
        /// <summary>
        /// 气泡的根节点
        /// </summary>
        public static GameObject buildingRoot;

        /// <summary>
        /// 需要显示气泡的建筑的Uid列表
        /// </summary>
        private List<long> needShowBubbleBuildingUidList;


        /// <summary>
        /// The collections are created here rather than in Init, so AddNeedBuildingBubbleUid,
        /// Discard and InitData can be used before Init has run.
        /// </summary>
        public BuildingBubbleMgr()
        {
            bubbleFactory = new BuildingBubbleFactory();
            bubbleDict = new Dictionary<long, BuildingBubble>();
            needShowBubbleBuildingUidList = new List<long>();
        }


        /// <summary>
        /// 废弃
        /// </summary>
        public void Discard()
        {
            // Only the queued uid list is cleared; live bubbles and message subscriptions remain
            // until Release.
            needShowBubbleBuildingUidList.Clear();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {


            // buildingRoot is static, so it is built only on the first Init and reused afterwards;
            // ResourcesBuildingBubbleCache parents every new bubble object under it, so it must
            // exist before any bubble is created.
            if (null == buildingRoot)
            {
                //初始化根节点
                buildingRoot = new GameObject();
                buildingRoot.name = "BuildingBubble_Root";
                // WCGGUISceneMain.instance.MainCityRoot must already exist when Init runs, or this
                // line throws.
                buildingRoot.transform.parent = WCGGUISceneMain.instance.MainCityRoot.transform;
                RectTransform rectTransform = buildingRoot.AddComponent<RectTransform>();
                // Anchors from 0 to 1 with zero offsets stretch the root over its parent's whole
                // rect, with no shift and unit scale.
                rectTransform.anchorMin = Vector2.zero;
                rectTransform.anchorMax = Vector2.one;
                rectTransform.anchoredPosition3D = Vector3.zero;
                rectTransform.localScale = Vector3.one;
                rectTransform.offsetMin = Vector2.zero;
                rectTransform.offsetMax = Vector2.zero;


            }

            //建筑气泡预加载
            bubbleFactory.PreLoadBubble();

            //注册气泡创建的消息
            SlgMsgSend.RegisterMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, _onChangeBubbleCallBack);
            // Upgrade, manage and cancel results all share one handler, which rebuilds the bubble
            // of the building carried in the message.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, _onChangeBubbleCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, _onChangeBubbleCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _onChangeBubbleCallBack);

            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, _onChangeBubbleCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, _onChangeBubbleCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK, _onChangeBubbleCallBack);

            //建筑收取资源的消息
            SlgMsgSend.RegisterMsg(SlgMsgType.COLLECT_RESOURCES_NOTIFY, _onCollectCallBack);


            // Astrology upgrade and cancel results use the same rebuild handler as the other
            // building actions.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, _onChangeBubbleCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, _onChangeBubbleCallBack);
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            // Bubbles are removed before the factory is discarded.
            RemoveAllBubble();
            if (null != bubbleFactory)
            {
                bubbleFactory.Discard();
            }
            //取消气泡创建的消息
            SlgMsgSend.UnregisterMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, _onChangeBubbleCallBack);
            // This list mirrors the registrations in Init, so each handler added there is removed
            // with the same message type.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_APPARATUS_CALLBACK, _onChangeBubbleCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, _onChangeBubbleCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.MANAGE_BUILDING_CALLBACK, _onChangeBubbleCallBack);

            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_APPARATUS_CALLBACK, _onChangeBubbleCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, _onChangeBubbleCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_MANAGE_BUILDING_CALLBACK, _onChangeBubbleCallBack);

            //取消建筑收取资源的消息
            SlgMsgSend.UnregisterMsg(SlgMsgType.COLLECT_RESOURCES_NOTIFY, _onCollectCallBack);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, _onChangeBubbleCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, _onChangeBubbleCallBack);

        }

        /// <summary>
        /// Builds bubbles for the queued uids that pass the factory's check, keyed by the uid of
        /// the model returned for each one. The queue is not cleared here, and uids that already
        /// have a bubble are skipped, so calling this again creates no duplicates.
        /// </summary>
        public void InitData()
        {
            for (int i = 0; i < needShowBubbleBuildingUidList.Count; i++)
            {
                var item = Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(needShowBubbleBuildingUidList[i]);
                // The check keeps Dictionary.Add below from throwing on a key that is already
                // present.
                if (bubbleDict.ContainsKey(item.BuildingUid))
                {
                    Debug.LogError("这样子大概有问题吧");
                    continue;
                }
                bool isNeedCreateBubble = bubbleFactory.IsNeedCreateBubble(item);
                if (isNeedCreateBubble)
                {
                    var bubble = CreateResourcesBubble(item);
                    // A null result means the building has no view yet; that building gets no
                    // entry until a later change message rebuilds it.
                    if (null != bubble)
                    {
                        bubbleDict.Add(item.BuildingUid, bubble);
                    }
                }
            }
        }


        /// <summary>
        /// 添加需要气泡的建筑Uid
        /// </summary>
        /// <param name="_uid"></param>
        public void AddNeedBuildingBubbleUid(long _uid)
        {
            // List.Contains is a linear scan, and it keeps the queue free of repeated uids.
            if (!needShowBubbleBuildingUidList.Contains(_uid))
            {
                needShowBubbleBuildingUidList.Add(_uid);
            }
        }

        /// <summary>
        /// 更新气泡位置和缩放
        /// </summary>
        public void UpdateBubblePosAndScale()
        {
            // Each bubble refreshes itself; a bubble Update that added or removed dictionary
            // entries would break this enumeration.
            foreach (var item in bubbleDict)
            {
                item.Value.Update();
            }
        }

        /// <summary>
        /// 藏起气泡
        /// </summary>
        public void HideBubble()
        {
            // Toggling the shared root hides every bubble at once while bubbleDict is left
            // unchanged; the root exists only after Init.
            buildingRoot.SetActive(false);
        }

        /// <summary>
        /// 显示气泡
        /// </summary>
        public void ShowBubble()
        {
            buildingRoot.SetActive(true);
        }


        /// <summary>
        /// 通过Uid移除单个气泡
        /// </summary>
        /// <param name="uid">Uid.</param>
        private void RemoveBubbleByUid(long uid)
        {
            // A uid without a bubble is a no-op; otherwise the bubble is discarded before its
            // entry is dropped.
            if (bubbleDict.ContainsKey(uid))
            {
                bubbleDict[uid].Discard();
                bubbleDict[uid] = null;
                bubbleDict.Remove(uid);
            }
        }

        /// <summary>
        /// 移除所有的气泡
        /// </summary>
        private void RemoveAllBubble()
        {
            // Each bubble is discarded inside the loop, and the dictionary is cleared afterwards,
            // because removing entries during a foreach is not allowed.
            foreach (var item in bubbleDict)
            {
                item.Value.Discard();
            }
            bubbleDict.Clear();
        }

        /// <summary>
        /// 创建资源气泡
        /// </summary>
        /// <returns>The resource created.</returns>
        /// <param name="info">Info.</param>
        private BuildingBubble CreateResourcesBubble(BaseBuildingModel info)
        {
            // Returns null when info is null or no view is found for its ViewId; otherwise the
            // factory pops a bubble bound to the model and view, with a null third argument.
            if (null != info)
            {
                CityBuildingView tmpView = CityBuildMgr.instance.buildingFactory.GetBuildingViewById(info.ViewId);
                if (null != tmpView)
                {
                    return bubbleFactory.PopItem(info, tmpView, null);
                }
            }
            return null;
        }


        /// <summary>
        /// 创建飞出去的资源
        /// </summary>
        /// <param name="list">List.</param>
        private void CreateResourcesPart(List<ResourcesBuildingModel> list)
        {
            // One fly animation is started per building, but the one-shot clip plays only once per
            // batch, at the main camera position, and only if the list is not empty.
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                StartResourcesPartAnimation(item);
            }
            if (list.Count > 0)
            {

                Singleton<PlayAudioMgr>.instance.playOneShotClip(20035, null, Singleton<WCGGame>.instance.mainCamera.transform.position);
            }
        }



        /// <summary>
        /// 开始资源飞起来的动画
        /// </summary>
        /// <param name="info">Info.</param>
        private ResourcesPart StartResourcesPartAnimation(ResourcesBuildingModel info)
        {
            if (null != info)
            {
                CityBuildingView tmpView = CityBuildMgr.instance.buildingFactory.GetBuildingViewById(info.ViewId);
                if (null != tmpView)
                {
                    // The animation starts from the building view's bubble point and ends at the
                    // main-UI resource icon for the building type.
                    Vector3 _pos = tmpView.GetBubblePoint();
                    var data = info.RefData;

                    // The piece count is read from chargeNum before chargeNum is reset to 0, so
                    // this order must hold; for example, a GoldMine with chargeNum 120 gives 5
                    // pieces.
                    var part = new ResourcesPartAnimation(GetResourcesFlyBubbleCount(data.BuildingType, info.chargeNum));
                    info.chargeNum = 0;
                    var _lvModel = bubbleFactory.GetPartModelByType(info);
                    // For building types outside the five resource types, the target transform is
                    // null.
                    part.startAnimation(_pos, GetResourcesUiTransformByType(info.RefData.BuildingType), _lvModel);
                }
            }
            return null;
        }



        /// <summary>
        /// 获得资源飞起来的气泡个数
        /// </summary>
        /// <returns>The resources fly bubble count.</returns>
        /// <param name="_type">Type.</param>
        /// <param name="_resourcesNum">Resources number.</param>
        public int GetResourcesFlyBubbleCount(RefData.EnumBuildingType _type, int _resourcesNum)
        {
            // Maps a collected amount to a number of flying pieces. GoldMine steps are 49→3, 50→4,
            // 100→5, 500→6, 1000→7, 5000→10, 10000→12 and 50000 or more→15. Zero or negative
            // amounts, and other building types, give 0.
            int _bubbleCount = 0;
            switch (_type)
            {
                case RefData.EnumBuildingType.GoldMine:
                    if (_resourcesNum > 0 && _resourcesNum < 50)
                    {
                        _bubbleCount = 3;
                    }
                    else if (_resourcesNum >= 50 && _resourcesNum < 100)
                    {
                        _bubbleCount = 4;
                    }
                    else if (_resourcesNum >= 100 && _resourcesNum < 500)
                    {
                        _bubbleCount = 5;
                    }
                    else if (_resourcesNum >= 500 && _resourcesNum < 1000)
                    {
                        _bubbleCount = 6;
                    }
                    else if (_resourcesNum >= 1000 && _resourcesNum < 5000)
                    {
                        _bubbleCount = 7;
                    }
                    else if (_resourcesNum >= 5000 && _resourcesNum < 10000)
                    {
                        _bubbleCount = 10;
                    }
                    else if (_resourcesNum >= 10000 && _resourcesNum < 50000)
                    {
                        _bubbleCount = 12;
                    }
                    else if (_resourcesNum >= 50000 && _resourcesNum < 100000)
                    {
                        _bubbleCount = 15;
                    }
                    else if (_resourcesNum >= 100000)
                    {
                        _bubbleCount = 15;
                    }
                    break;
                case RefData.EnumBuildingType.Sawmill:
                case RefData.EnumBuildingType.Quarry:
                case RefData.EnumBuildingType.Smelt:
                case RefData.EnumBuildingType.Farm:
                    // These four types use thresholds ten times those of GoldMine; for example,
                    // 800 gives 4 pieces, 60000 gives 10 and 2000000 gives 15.
                    if (_resourcesNum > 0 && _resourcesNum < 500)
                    {
                        _bubbleCount = 3;
                    }
                    else if (_resourcesNum >= 500 && _resourcesNum < 1000)
                    {
                        _bubbleCount = 4;
                    }
                    else if (_resourcesNum >= 1000 && _resourcesNum < 5000)
                    {
                        _bubbleCount = 5;
                    }
                    else if (_resourcesNum >= 5000 && _resourcesNum < 10000)
                    {
                        _bubbleCount = 6;
                    }
                    else if (_resourcesNum >= 10000 && _resourcesNum < 50000)
                    {
                        _bubbleCount = 7;
                    }
                    else if (_resourcesNum >= 50000 && _resourcesNum < 100000)
                    {
                        _bubbleCount = 10;
                    }
                    else if (_resourcesNum >= 100000 && _resourcesNum < 500000)
                    {
                        _bubbleCount = 12;
                    }
                    else if (_resourcesNum >= 500000 && _resourcesNum < 1000000)
                    {
                        _bubbleCount = 15;
                    }
                    else if (_resourcesNum >= 1000000)
                    {
                        _bubbleCount = 15;
                    }
                    break;
            }
            return _bubbleCount;
        }
        /// <summary>
        /// 根据建筑类型获得气泡飞起来最终消散在主界面上的的位置
        /// </summary>
        /// <returns>The resources ui position by type.</returns>
        /// <param name="_type">Type.</param>
        private Transform GetResourcesUiTransformByType(RefData.EnumBuildingType _type)
        {
            // Stays null for any type not listed below.
            Transform _pos = null;
            switch (_type)
            {
                case RefData.EnumBuildingType.GoldMine:
                    _pos = GUIWndMain.instance.getGoldTransform();
                    break;
                case RefData.EnumBuildingType.Sawmill:
                    _pos = GUIWndMain.instance.getWoodTransform();
                    break;
                case RefData.EnumBuildingType.Quarry:
                    _pos = GUIWndMain.instance.getStoneTransform();
                    break;
                case RefData.EnumBuildingType.Smelt:
                    _pos = GUIWndMain.instance.getIronTransform();
                    break;
                case RefData.EnumBuildingType.Farm:
                    _pos = GUIWndMain.instance.getGrainTransform();
                    break;
            }

            return _pos;
        }


        /// <summary>
        /// 建筑改变气泡回调消息处理
        /// </summary>
        /// <param name="_objs">Objects.</param>
        private void _onChangeBubbleCallBack(System.Object _objs)
        {
            // A payload that is not a BaseBuildingModel makes this cast throw; a null payload is
            // ignored by the check below.
            var info = (BaseBuildingModel)_objs;

            if (null != info)
            {
                // The old bubble is removed first so the Add below cannot meet a duplicate key; if
                // the factory now reports that no bubble is needed, the building ends up with
                // none.
                RemoveBubbleByUid(info.BuildingUid);
                bool isNeedCreateBubble = bubbleFactory.IsNeedCreateBubble(info);
                if (isNeedCreateBubble)
                {
                    var bubble = CreateResourcesBubble(info);
                    if (null != bubble)
                    {
                        bubbleDict.Add(info.BuildingUid, bubble);
                    }
                }
            }
        }


        /// <summary>
        /// 建筑收集资源气泡回调消息处理
        /// </summary>
        /// <param name="_objs">Objects.</param>
        private void _onCollectCallBack(System.Object _objs)
        {
            var list = (List<ResourcesBuildingModel>)_objs;
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Only buildings that already have a bubble are updated here; every building
                    // in the list still gets its fly animation below.
                    if (bubbleDict.ContainsKey(list[i].BuildingUid))
                    {
                        // The bubble is removed when the factory says so. It is rebuilt only when
                        // the model object name the factory would pick now differs from the
                        // current one; a matching name keeps the existing bubble.
                        if (bubbleFactory.IsRemoveBubble(list[i]))
                        {
                            bubbleDict[list[i].BuildingUid].Discard();
                            bubbleDict[list[i].BuildingUid] = null;
                            bubbleDict.Remove(list[i].BuildingUid);
                        }
                        else if (bubbleDict[list[i].BuildingUid].ModelIndex.objName != bubbleFactory.GetBubbleModelByType(list[i], null).objName)
                        {
                            bubbleDict[list[i].BuildingUid].Discard();
                            bubbleDict[list[i].BuildingUid] = null;
                            bubbleDict.Remove(list[i].BuildingUid);

                            var bubble = CreateResourcesBubble(list[i]);
                            if (null != bubble)
                            {
                                bubbleDict.Add(list[i].BuildingUid, bubble);
                            }
                        }

                    }
                }
                // The fly animations start after the bubble updates, and they zero each model's
                // chargeNum.
                CreateResourcesPart(list);
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="_go">Go.</param>
        public void OnClickBuildingBubble(GameObject _go)
        {

            foreach (var item in bubbleDict)
            {
                // A click matches either the bubble's own object or its parent; only the first
                // matching bubble handles it.
                if (item.Value.Go.GetInstanceID() == _go.GetInstanceID() || item.Value.Go.transform.parent.GetInstanceID() == _go.GetInstanceID())
                {
                    item.Value.OnClick();
                    break;
                }
            }

        }


    }
}
