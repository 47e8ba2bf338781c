/*
 * Keeps the city's map data, indexed by map id and by map tag, along with each map's terrain grid,
 * building-uid grid and patrol grid. InitMapInfo fills the indexes with unlock states. LoadMap
 * then requests a terrain resource for every table entry, and OnTerrainLoaded fills in the grids
 * and counts completions. Buildings are placed on the grids and removed from them through
 * SetMapTerrainInfo and ResetTerrainData. The map-to-world conversions use the tile size from the
 * most recently loaded terrain and trig values taken once from the camera pitch. Separately,
 * pending map-unlock animations are played, and the main-city external scene is loaded from two
 * asset bundles.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;
using GarvaFen;


namespace SLGGame
{
    public partial class CityMapModel : Singleton<CityMapModel>
    {
        /// <summary>
        /// 当前下标
        /// </summary>
        private int mapIndex;

        /// <summary>
        /// 格式宽度（等距离布局）
        /// </summary>
        private float tileWidth;

        /// <summary>
        /// 格子高度（等距离布局）
        /// </summary>
        private float tileHeight;

        /// <summary>
        /// x轴到Y轴的余弦距离
        /// </summary>
        private float cosA;

        /// <summary>
        /// x轴到y轴的正弦距离
        /// </summary>
        private float sinA;

        /// <summary>
        /// 已经初始化完毕
        /// </summary>
        private bool initEnd;

        /// <summary>
        /// 按地图ID索引的地图信息
        /// </summary>
        private Dictionary<int, BaseMapModel> cityMapIdDict = new Dictionary<int, BaseMapModel>();
        public Dictionary<int, BaseMapModel> CityMapIdDict
        {
            get{ return cityMapIdDict; }
        }
        /// <summary>
        /// 按地图Tag索引的地图信息
        /// </summary>
        private Dictionary<string, BaseMapModel> cityMapTagDict = new Dictionary<string, BaseMapModel>();
        /// <summary>
        /// 场景AssetBundle加载的objs
        /// </summary>
        private ALResObjListContainer _m_alResObjList = new ALResObjListContainer();

        /// <summary>
        /// Caller's completion action for LoadMap; OnTerrainLoaded invokes it once mapIndex reaches
        /// the table count.
        /// </summary>
        private Action loadMapOverCallBack;

        /// <summary>
        /// Set by SaveMapUnLock and cleared by ShowMapUnLock, so a pending unlock is played at most
        /// once.
        /// </summary>
        private bool isNeedShowMapUnlock;
        private int UnlockMapId = -1;

        /// <summary>
        /// Counts the two asset-bundle loads in ShowMainCityExternal and fires ExternalABLoaded
        /// when both have reported.
        /// </summary>
        private ALStepCounter mLoadMainCityExternalABCounter = new ALStepCounter();
        private Action mExternalABLoadedCallback;

        public void ClearData()
        {
            // Clearing initEnd makes the next coordinate conversion read the camera pitch again.
            initEnd = false;
            mapIndex = 0;
            cityMapIdDict.Clear();
            cityMapTagDict.Clear();
        }

        public void Release()
        {
            loadMapOverCallBack = null;
            // Discards every terrain object that OnTerrainLoaded created into this container.
            _m_alResObjList.discard();
        }

        /// <summary>
        /// 加载初始化时间配置据
        /// </summary>
        /// <param name="mapId"></param>
        /// <param name="_state"></param>
        public void InitMapInfo(int mapId, CityMapUnlockState _state)
        {
            // Reuses an existing entry so repeated calls only update the state; a new entry goes
            // into both dictionaries so that id and tag lookups stay in step.
            BaseMapModel info = GetMapInfoByMapId(mapId);
            if (info == null)
            {
                CityMap refData = CityMapTable.CityMapsByKey(mapId);
                info = new BaseMapModel(refData);
                info.UnLockState = _state;
                cityMapTagDict[info.RefData.MapTag] = info;
                cityMapIdDict[info.RefData.Id] = info;
            }
            else
            {
                info.UnLockState = _state;
            }
        }

        /// <summary>
        /// 改变解锁状态
        /// </summary>
        /// <param name="mapId"></param>
        /// <param name="_state"></param>
        public void ChangeCityMapUnlockState(int mapId, CityMapUnlockState _state)
        {
            BaseMapModel info = GetMapInfoByMapId(mapId);
            if (info != null)
            {
                info.UnLockState = _state;
            }
        }

      
        /// <summary>
        /// Yields -1 unless an unlock is pending, so callers can test for -1 instead of reading the
        /// flag.
        /// </summary>
        public int NeedUnlockMapId
        {
            get
            {
                return isNeedShowMapUnlock ? UnlockMapId : -1;
            }
        }

        /// <summary>
        /// Records the unlock; it plays now if the main window is shown, otherwise it stays pending
        /// for a later ShowMapUnLock call.
        /// </summary>
        public void SaveMapUnLock(int _mapId)
        {
            isNeedShowMapUnlock = true;
            UnlockMapId = _mapId;

            if (GUIWndMain.instance.isShow)
            {
                ShowMapUnLock();
            }
        }

        public bool ShowMapUnLock()
        {
            // Returns false while nothing is pending or the unlock object is missing; in the
            // missing-object case the flag stays set, so a later call can retry.
            if (!isNeedShowMapUnlock)
                return false;
            BaseMapModel mapInfo = GetMapInfoByMapId(UnlockMapId);
            if (mapInfo != null)
            {
                if (mapInfo.UnlockGo == null)
                    return false;
                mapInfo.UnlockGo.SetActive(true);
                WCGInputListener.instance.enable = false;
                // Three tasks are queued with time arguments 1.5, 0.5 and 3.5. They cover
                // unlocking the map and re-enabling input, moving the camera to the configured
                // position, and starting patrol actors for the map. Input is disabled at the line
                // above and only turned back on by the 1.5 task.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>
                {
                    WCGInputListener.instance.enable = true;
                    mapInfo.DoUnlock(true);
                }), 1.5f);
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>
                {
                    CityBuildCameraControl.instance.MoveFocuUniform(
                        new Vector3(mapInfo.RefData.CameraPos.Value.X,
                            mapInfo.RefData.CameraPos.Value.Y,
                            mapInfo.RefData.CameraPos.Value.Z), false, false);
                }), 0.5f);
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    CityPatrolActorMgr.instance.InitByMapId(mapInfo.RefData.Id);
                }), 3.5f);
            }
            // Reached also when no map entry exists, which clears the request and reports true
            // without any animation.
            isNeedShowMapUnlock = false;
            return true;
        }
        /// <summary>
        /// 加载设置地图数据资源
        /// </summary>
        /// <param name="_delegate"></param>
        public void LoadMap(Action _delegate)
        {
            // mapIndex becomes the count of terrains loaded so far; OnTerrainLoaded increments it
            // and compares it with CityMapTable.Count.
            mapIndex = 0;
            loadMapOverCallBack = _delegate;

            // With mapIndex at 0, this only tests that InitMapInfo has added at least one map.
            // When none has, the callback runs at once and is dropped, and no terrain is
            // requested.
            if (mapIndex < cityMapTagDict.Count)
            {
                // Requests a terrain for every table row, not only the initialised ones. Rows
                // without an entry get a new Fog-state model, which is added to the dictionaries
                // only once its terrain arrives.
                for (int i = 0; i < CityMapTable.Count; i++)
                {
                    CityMap refData = CityMapTable.CityMaps(i);
                    BaseMapModel info = GetMapInfoByMapId(refData.Id);
                    if (info == null)
                    {
                        info = new BaseMapModel(refData);
                        info.UnLockState = CityMapUnlockState.Fog;
                    }

                    MapTerrainIndex loadIndex = new MapTerrainIndex();
                    loadIndex.mainId = info.RefData.FileName.Value.MainId;
                    loadIndex.subId = info.RefData.FileName.Value.SubId;
                    // info is declared inside the loop body, so each callback sees its own map
                    // model.
                    CityMapTerrainResCore.instance.loadObj(loadIndex, (x) =>
                    {
                        OnTerrainLoaded(info, x);
                    });
                }
            }
            else
            {

                if (loadMapOverCallBack != null)
                {
                    loadMapOverCallBack();
                    loadMapOverCallBack = null;
                }
            }
        }

        /// <summary>
        /// 加载地图资源完成
        /// </summary>
        /// <param name="info"></param>
        /// <param name="_terrainResObj"></param>
        private void OnTerrainLoaded(BaseMapModel info, _ATALObjResObj<SoMap> _terrainResObj)
        {
            // A null resource returns before mapIndex is incremented, so the completion callback
            // and LOAD_MAP_END are only reached when every table row has produced a resource.
            if (_terrainResObj == null)
            {
                return;
            }

            // The created object is registered in _m_alResObjList, which Release discards.
            var _soMap = _terrainResObj.createObj(_m_alResObjList, true);

            var mapData = _soMap.makeMapData();
            info.MapTerrains = mapData;

            info.BuildingTerrains = _soMap.makeBuildingData();

            // PatrolTerrains is filled by its own makeMapData call, apart from the MapTerrains
            // assignment above.
            info.PatrolTerrains = _soMap.makeMapData();

            info.OriginPos = _soMap.worldPos;

            info.row = _soMap.row;

            info.column = _soMap.column;

            // Each load overwrites the model-wide tile size, so the coordinate conversions use the
            // size of the last terrain that finished loading.
            info.tileWidth = tileWidth = _soMap.tileWidth;

            info.tileHeight = tileHeight = _soMap.tileHeight;
            cityMapTagDict[info.RefData.MapTag] = info;
            cityMapIdDict[info.RefData.Id] = info;
            mapIndex++;
            // The callback is not cleared here, unlike the empty-map branch of LoadMap.
            if (mapIndex >= CityMapTable.Count)
            {
                if (loadMapOverCallBack != null)
                {
                    loadMapOverCallBack();
                }
                SlgMsgSend.SendMsg(SlgMsgType.LOAD_MAP_END, null);
            }
        }

        /// <summary>
        /// 设置修改地形数据
        /// </summary>
        /// <param name="info"> 建筑信息</param>
        /// <param name="pos">设置的地图格子位置 如果为空则设置建筑的位置</param>
        /// <param name="isCheck"> 是否做检查,不检查的话会直接覆盖原始数据</param>
        /// <returns></returns>
        public bool SetMapTerrainInfo(BaseBuildingModel info, DLMapPos? pos = null, bool isCheck = false)
        {
            // Out-of-range cells are found inside the write loop, so on that failure any cells
            // already written stay written and Position is not updated.
            DLMapPos tmpPos = pos == null ? info.Position : pos.Value;
            if (tmpPos.x < 0 || tmpPos.z < 0)
            {
                return false;
            }

            BaseMapModel mapInfo = GetMapInfoByMapId(info.MapId);
            if (mapInfo == null)
            {
                Debug.LogError("找不到该地图数据:" + info.MapId);
                return false;
            }
            // Placement on a locked map is refused only when checking; with isCheck false it
            // writes over whatever the cells hold.
            if (mapInfo.UnLockState != CityMapUnlockState.Unlock && isCheck)
            {
                return false;
            }

            bool isSuccess = isCheck ? IsCanSetByPosition(info, mapInfo, tmpPos) : true;
            if (isSuccess)
            {
                int[,] terrain = mapInfo.MapTerrains;
                long[,] buildingTerrain = mapInfo.BuildingTerrains;
                for (int x = 0; x < info.RefData.SizeX; x++)
                {
                    for (int y = 0; y < info.RefData.SizeY; y++)
                    {
                        int _x = tmpPos.x + x;
                        int _y = tmpPos.z + y;
                        if (_x >= terrain.GetLength(0) || _y >= terrain.GetLength(1))
                        {
                            Debug.LogError("传入的格子位置不存在");
                            return false;
                        }
                        // Each footprint cell gets the building type in the terrain grid and the
                        // building uid in the uid grid. Example: a 2x3 building at (4,7) covers x
                        // 4..5 and z 7..9.
                        terrain[_x, _y] = (sbyte)(info.RefData.BuildingType);
                        buildingTerrain[_x, _y] = info.BuildingUid;

                        // 只设置外壳，不设置内部格子为侦查无人机可走区域
                        if (x != 0 && x != info.RefData.SizeX - 1 && y != 0 && y != info.RefData.SizeY - 1)
                        {
                            mapInfo.PatrolTerrains[_x, _y] = (sbyte)(info.RefData.BuildingType);
                            CityPatrolActorMgr.instance.RemoveActorByPos(_x, _y);
                        }
                    }
                }
                info.Position = tmpPos;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重置地形信息数据
        /// </summary>
        public void ResetTerrainData(BaseBuildingModel info)
        {
            // Only the terrain grid is tested for null, and the same footprint at info.Position is
            // cleared in all three grids.
            int[,] terrains = GetTerrainById(info.MapId);
            long[,] buildingTerrains = GetBuildingTerrainsById(info.MapId);
            int[,] patrolTerrains = GetPatrolTerrainsById(info.MapId);
            if (terrains == null)
            {
                return;
            }
            for (int x = 0; x < info.RefData.SizeX; x++)
            {
                for (int y = 0; y < info.RefData.SizeY; y++)
                {
                    int _x = info.Position.x + x;
                    int _y = info.Position.z + y;
                    // A footprint running past the grid stops the reset partway, and the cells
                    // already cleared stay cleared.
                    if (_x >= terrains.GetLength(0) || _y >= terrains.GetLength(1))
                    {
                        Debug.LogError("传入的格子位置不存在");
                        return;
                    }
                    terrains[_x, _y] = 0;
                    buildingTerrains[_x, _y] = 0;
                    patrolTerrains[_x, _y] = 0;
                }
            }
        }


        /// <summary>
        /// 是否能进行地形数据设置
        /// </summary>
        /// <param name="builidingInfo"></param>
        /// <param name="mapInfo"></param>
        /// <param name="pos"> 设置的起始位置</param>
        /// <returns></returns>
        public bool IsCanSetByPosition(BaseBuildingModel builidingInfo, BaseMapModel mapInfo, DLMapPos pos)
        {
            int x = pos.x;
            int y = pos.z;

            if (mapInfo == null)
            {
                Debug.LogError("找不到该地图数据");
                return false;
            }
            // Requires an unlocked map, a non-negative origin inside the grid, and a zero type in
            // every footprint cell. Example: a 2x2 at (5,5) checks cells (5..6, 5..6).
            if (mapInfo.UnLockState != CityMapUnlockState.Unlock)
            {
                return false;
            }
            if (x < 0 || y < 0)
            {
                return false;
            }
            int[,] terrain = mapInfo.MapTerrains;
            if (x >= terrain.GetLength(0) || y >= terrain.GetLength(1))
            {
                Debug.LogError("传入的格子位置越界:" + x + ":" + y);
                return false;
            }
            for (int _x = 0; _x < builidingInfo.RefData.SizeX; _x++)
            {
                for (int _y = 0; _y < builidingInfo.RefData.SizeY; _y++)
                {
                    int _tmpX = x + _x;
                    int _tmpY = y + _y;
                    if (_tmpX >= terrain.GetLength(0) || _tmpY >= terrain.GetLength(1))
                    {
                        Debug.Log("传入的格子位置不存在:" + _tmpX + ":" + _tmpY);
                        return false;
                    }

                    // A cell counts as occupied when its stored value, cast to sbyte, is nonzero,
                    // which matches the sbyte type values written by SetMapTerrainInfo.
                    EnumBuildingType value = (EnumBuildingType)(sbyte)terrain[_tmpX, _tmpY];
                    if ((sbyte)value != 0)
                    {
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Returns null for an unknown tag or id rather than throwing.
        /// </summary>
        public BaseMapModel GetMapInfoByMapTag(string mapTag)
        {
            BaseMapModel info;
            cityMapTagDict.TryGetValue(mapTag, out info);
            return info;
        }

        public BaseMapModel GetMapInfoByMapId(int mapId)
        {
            BaseMapModel info;
            cityMapIdDict.TryGetValue(mapId, out info);
            return info;
        }

        /// <summary>
        /// Unlike the id getters, an unknown tag is logged as a configuration error.
        /// </summary>
        public int[,] GetTerrainByTag(string mapTag)
        {
            BaseMapModel info;
            cityMapTagDict.TryGetValue(mapTag, out info);
            if (info == null)
            {
                Debug.LogError("数据配表有问题请查看是否配置正确tag：" + mapTag);
                return null;
            }

            if (info == null || info.MapTerrains == null)
            {
                Debug.LogError(info.RefData.Id + "地形资源不存在");
                return null;
            }
            return info.MapTerrains;
        }

        public int[,] GetTerrainById(int mapId)
        {
            BaseMapModel info;
            cityMapIdDict.TryGetValue(mapId, out info);
            if (info == null)
            {
                return null;
            }
            if (info == null || info.MapTerrains == null)
            {
                Debug.LogError(info.RefData.Id + "地形资源不存在");
                return null;
            }
           
            return info.MapTerrains;
        }
        /// <summary>
        /// Returns null when the id is unknown or the map has no terrain grid yet.
        /// </summary>
        public int[,] GetPatrolTerrainsById(int mapId)
        {
            BaseMapModel info;
            cityMapIdDict.TryGetValue(mapId, out info);
            if (info == null)
            {
                return null;
            }
            if (info == null || info.MapTerrains == null)
            {
                Debug.LogError(info.RefData.Id + "地形资源不存在");
                return null;
            }

            return info.PatrolTerrains;
        }

        public long[,] GetBuildingTerrainsById(int mapId)
        {
            BaseMapModel info;
            cityMapIdDict.TryGetValue(mapId, out info);
            if (info == null)
            {
                return null;
            }
            if (info == null || info.MapTerrains == null)
            {
                Debug.LogError(info.RefData.Id + "地形资源不存在");
                return null;
            }

            return info.BuildingTerrains;
        }

        /// <summary>
        /// 获得解锁地块的数量
        /// </summary>
        /// <returns></returns>
        public int GetUnlockTerrainsNum()
        {
            // Counts maps in the Unlock state; Fog and other states are not counted.
            int ret = 0;
            if (cityMapIdDict != null)
            {
                foreach (var pair in cityMapIdDict)
                {
                    if (pair.Value.UnLockState == CityMapUnlockState.Unlock)
                    {
                        ret++;
                    }
                }

            }
            return ret;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Only the pitch (rotation about x) of the control camera is used; it is converted to
            // radians for cosA and sinA.
            Quaternion orentaion = WCGCameraController.instance.controlCamera.transform.rotation;
            Vector3 rote = orentaion.eulerAngles;
            float a = rote.x * Mathf.Deg2Rad;
            cosA = Mathf.Cos(a);
            sinA = Mathf.Sin(a);
        }

        /// <summary>
        /// 将坐标ID结算为世界坐标系位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public Vector3 MapPointToWorldPoint(DLMapPos pos, Vector3 originPos)
        {
            // The camera pitch is read lazily on the first conversion after construction or
            // ClearData.
            if (!initEnd)
            {
                initEnd = true;
                Init();
            }
            // 坐标空间是以等边菱形为基础
            float wy = 0f;  //偏移量
            // Only originPos.z is used, as a depth offset; x and y of the origin are ignored.
            float wx = originPos.z;
            // Diamond layout: z-x sets the horizontal offset, and z+x sets the distance up the
            // screen, which is split by the pitch into y (cosA) and z (sinA). Example with
            // tileWidth 2, tileHeight 1 and pos (x=1, z=3): rx=(3-1)*2*0.5=2, ry=4*0.5*cosA=2cosA,
            // rz=2sinA plus originPos.z.
            float rx = (pos.z - pos.x) * tileWidth * 0.5f;
            float ry = (pos.z + pos.x) * tileHeight * 0.5f * cosA;
            float rz = (pos.z + pos.x) * tileHeight * 0.5f * sinA;
            Vector3 wpos;
            wpos = new Vector3(rx, ry + wy, rz + wx);
            Debug.LogFormat("计算出坐标 => ({0}, {1}, {2})", wpos.x, wpos.y, wpos.z);
            return wpos;
        }

        /// <summary>
        /// 世界坐标位置转换成带Y轴的高度矩阵坐标系 一个坐标点
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public DLMapPos WorldPointToMapPoint(Vector3 position)
        {
            if (!initEnd)
            {
                initEnd = true;
                Init();
            }

            // Inverts the x and y parts of MapPointToWorldPoint and ignores z. For (2, 2cosA, any)
            // with tileWidth 2 and tileHeight 1: y2=2, x=(int)(2-1)=1, z=(int)(2+1)=3. The int
            // casts truncate toward zero.
            float y1 = position.x;
            float y2 = position.y / cosA;
            int x = (int)(y2 / tileHeight - y1 / tileWidth);
            int z = (int)(y2 / tileHeight + y1 / tileWidth);
            DLMapPos pos = new DLMapPos(x, z);
            return pos;
        }
        /// <summary>
        /// 加载城池外城外部场景
        /// </summary>
        public void ShowMainCityExternal(Action _callback)
        {
            // The callback runs at once, with nothing loaded, while a background download is
            // unfinished, outside the MAIN stage, when the main-city root is missing, or when the
            // external root already has children. The last case keeps the scene from being
            // instantiated twice.
            if(BackgroundDownloadMgr.IsValid() && !BackgroundDownloadMgr.Instance.Done)
            {
                if(_callback != null)
                    _callback();
                return;
            }
            if (_ATWCGBasicGameStage.curWCGGameStageType != SLGStageType.MAIN)
            {
                if(_callback != null)
                    _callback();
                return;
            }
            if (_ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot == null ||
               (_ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot != null  && 
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot.transform.Find("MainCityBG/MainCityExternalRoot").childCount > 0))
            {
                if (_callback != null)
                    _callback();
                return;
            }
            
            // The callback is stored before the counter is reset and given a total of 2, so
            // ExternalABLoaded can run it when both bundle callbacks have reported.
            mExternalABLoadedCallback = _callback;
            mLoadMainCityExternalABCounter.resetAll();
            mLoadMainCityExternalABCounter.chgTotalStepCount(2);
            mLoadMainCityExternalABCounter.regAllDoneDelegate(ExternalABLoaded);

            if (ALSOGlobalSetting.Instance.isUILoadAB)
            {
                SLGGameResModule.instance.loadAssetBundle(DmConstant.MainCityMapAssetBundlePath, (_isSuc, _assetObj) =>
                {
                    try
                    {
                        if (_isSuc && _assetObj != null)
                        {
                            _assetObj.staticAssetBundle();

                            MainCityMapGameObjectLoadCallBack((GameObject)_assetObj.load(DmConstant.MainCityMapPrefabName));
                        }
                    }
                    finally
                    {
                        // Counted in finally, so a failed load or an exception in the load
                        // callback still advances the counter and the caller is still notified.
                        mLoadMainCityExternalABCounter.addDoneStepCount();
                    }
                }, null);
                SLGGameResModule.instance.loadAssetBundle(DmConstant.ExternalUIAssetBundle, (_isSuc, _assetObj) =>
                {
                    try
                    {
                        if (_isSuc && _assetObj != null)
                        {
                            _assetObj.staticAssetBundle();
                        }
                    }
                    finally
                    {
                        mLoadMainCityExternalABCounter.addDoneStepCount();
                    }
                }, null);
            }
            else
            {
                // When bundles are not used for UI, the callback runs directly and nothing is
                // instantiated.
                ExternalABLoaded();
            }
        }

        private void ExternalABLoaded()
        {
            // The callback is cleared after running so that it fires only once per
            // ShowMainCityExternal call.
            if (mExternalABLoadedCallback != null)
            {
                mExternalABLoadedCallback();
                mExternalABLoadedCallback = null;
            }
        }
        private void MainCityMapGameObjectLoadCallBack(GameObject _go)
        {
            if (_go == null)
            {
                Debug.LogError("MainCityMapGameObject is null");
                return;
            }
            // The prefab copy replaces the internal city view: the internal object is hidden, and
            // the copy is parented under the external root with a zeroed local position and
            // rotation.
            var tmpObj = GameObject.Instantiate(_go);
            GameObject MainCityMapInternal = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot.transform.Find("MainCityBG/MainCityInternal").gameObject;
            Transform tmpParent = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot.transform.Find("MainCityBG/MainCityExternalRoot");//轻城ExternalRoot
            MainCityMapInternal.SetActive(false);
            ALUGUICommon.setButtonEnable(tmpParent.gameObject, true);
            tmpObj.transform.SetParent(tmpParent);
            tmpObj.transform.localPosition = Vector3.zero;
            tmpObj.transform.localEulerAngles = Vector3.zero;
        }
    }
}
