/*
 * Holds the world map's cell data and geometry. Cell and plane coordinates convert both ways on a
 * diamond grid. Map object definitions are built once from GrandMapObjectTable and
 * GrandMapCityTable and shared, and cloned only when a caller changes them. Loaded terrain blocks
 * fill a cell dictionary that GetGroundMapObjectRef and GetGroundMapSurface read after the
 * resource dictionaries and world cities. A danger-area set around cities is built lazily on first
 * use and kept for the session.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图的格子：格子坐标与地图平面坐标的换算（菱形格子，格子宽 1.28、高 0.64，与引导地图相同）、
    /// 坐标输入的检查、地图物件表（GrandMapObject，城池表的城池 id 加 1000）、
    /// 已加载的地形块（SOGrandMap，每块 MapWidth / MapDataNum 见方的格子）里每个格子的地表与物件，
    /// 以及王城周围的危险区域。
    /// </summary>
    public partial class WorldMapMgr
    {
        private const float _m_fCellWidth = 1.28f;
        private const float _m_fCellHeight = 0.64f;

        /// <summary>镜头移动结束后调用一次（调用后清空）</summary>
        public Action afterMoveCamera;

        /// <summary>地图物件（GroundMapObjectRef.id 为键）</summary>
        private Dictionary<int, GroundMapObjectRef> _m_dRefObjDic;
        /// <summary>已加载的格子数据</summary>
        private Dictionary<Vector2, GroundMapRefObj> _m_dMapRefObj = new Dictionary<Vector2, GroundMapRefObj>();
        /// <summary>已读入格子数据的地形块</summary>
        private HashSet<int> _m_hsLoadedBlock = new HashSet<int>();
        /// <summary>王城周围的危险区域</summary>
        private HashSet<Vector2> _m_hsDangerArea;

        #region 坐标换算
        /// <summary>
        /// 格子坐标换成地图平面上的位置：x 加一向右下，y 加一向右上
        /// </summary>
        public Vector2 GetArrayToScreenCoordinates(Vector2 _vec)
        {
            // Cell (2, 3) gives x = 5 * 1.28 = 6.4 and y = 1 * 0.64 = 0.64.
            float _t_x = (_vec.x + _vec.y) * _m_fCellWidth;
            float _t_y = (_vec.y - _vec.x) * _m_fCellHeight;
            return new Vector2(_t_x, _t_y);
        }

        /// <summary>
        /// 地图平面上的位置所在的格子（GetArrayToScreenCoordinates 的逆）
        /// </summary>
        public Vector2 GetArrayCoordinates(Vector2 _worldPos)
        {
            float _t_cx = _worldPos.x / _m_fCellWidth;
            float _t_cy = _worldPos.y / _m_fCellHeight;
            // cx = x + y，cy = y - x
            int _t_x = Mathf.RoundToInt((_t_cx - _t_cy) / 2f);
            int _t_y = Mathf.RoundToInt((_t_cx + _t_cy) / 2f);
            return new Vector2(_t_x, _t_y);
        }

        /// <summary>
        /// 输入的坐标：0 到地图边长减一的整数
        /// </summary>
        public bool ValidateCoordinate(string _str)
        {
            int _t_value;
            // Null, empty, non-numeric and out-of-range int text all fail.
            if (string.IsNullOrEmpty(_str) || !int.TryParse(_str, out _t_value))
                return false;
            // The smaller of the two map sides bounds both inputs, so one check works for x and y.
            return _t_value >= 0 && _t_value < Mathf.Min(DmConstant.MapWidth, DmConstant.MapHeight);
        }

        /// <summary>
        /// 占 _occupy × _occupy 个格子的物件（角在 _coordinate，格子向 x 减小、y 增大排开，同 WorldMapCityMgr.GridIDToVector）的中心
        /// </summary>
        public Vector2 GetOccupyCentre(Vector2 _coordinate, int _occupy)
        {
            // An object of size 3 at (10, 20) has half 1 and centre (9, 21). An even size such as
            // 2 gives (9.5, 20.5), between cells. A size of 0 or less is treated as 1.
            float _t_half = (Mathf.Max(_occupy, 1) - 1) / 2f;
            return new Vector2(_coordinate.x - _t_half, _coordinate.y + _t_half);
        }

        /// <summary>
        /// 自己主城的中心格子
        /// </summary>
        public Vector2 GetMyCityCentrePos()
        {
            return GetOccupyCentre(CharacterMgr.instance.Pos, GetPlayerCityOccupy());
        }
        #endregion

        #region 地图物件
        /// <summary>
        /// 地图物件（没有为 null）；_isClone 时返回副本，否则返回共用的那一份
        /// </summary>
        public GroundMapObjectRef GetGroundMapObjectRef(int _id, bool _isClone = false)
        {
            // Built on first use, so the tables must be loaded before the first lookup.
            if (null == _m_dRefObjDic)
                _initRefObjDic();
            GroundMapObjectRef _t_ref;
            if (!_m_dRefObjDic.TryGetValue(_id, out _t_ref))
                return null;
            // Without _isClone the caller gets the shared instance, and any change to it affects
            // every later lookup.
            return _isClone ? GroundMapObjectRef.Clone(_t_ref) : _t_ref;
        }

        /// <summary>
        /// 格子上的地图物件：玩家主城的格子为物件表里的主城物件；野怪点为野怪（relateId 为野怪表 id）；
        /// 资源点为它的物件；世界城市的格子为城池物件（relateId 为城池 id，gridID 为格子号）；
        /// 格子未加载或没有物件时为 null
        /// </summary>
        public GroundMapObjectRef GetGroundMapObjectRef(Vector2 _pos)
        {
            WorldMapResource _t_res = WorldMapResource.instance;
            // Checked in this order, so a player city beats a monster, which beats a resource
            // point, which beats a world city or a terrain object on the same cell.
            if (_t_res.UserDic.ContainsKey(_pos))
                return GetGroundMapObjectRef(_getPlayerCityObjectId());
            MonsterInfo _t_monster;
            if (_t_res.MonsterDic.TryGetValue(_pos, out _t_monster))
                return _monsterObjectRef(_t_monster);
            ResourceInfo _t_point;
            if (_t_res.ResourceDic.TryGetValue(_pos, out _t_point))
                return GetGroundMapObjectRef(_t_point.RefId);
            // A world city is matched cell by cell, so every cell the city covers returns it, each
            // with its own gridID.
            GroundMapObjectRef _t_cityGrid = _worldCityGridObjectRef(_pos);
            if (null != _t_cityGrid)
                return _t_cityGrid;
            GroundMapRefObj _t_cell;
            // A topObj of 0 means the cell has no object.
            if (!_m_dMapRefObj.TryGetValue(_pos, out _t_cell) || _t_cell.topObj == 0)
                return null;
            return GetGroundMapObjectRef(_t_cell.topObj);
        }

        /// <summary>
        /// 野怪点的物件：野怪的名字、等级与野怪表 id
        /// </summary>
        private static GroundMapObjectRef _monsterObjectRef(MonsterInfo _monster)
        {
            // A new instance is built on every call, so changing it has no effect elsewhere; its
            // id stays at the default.
            GroundMapObjectRef _t_ref = new GroundMapObjectRef();
            _t_ref.name = _monster.MonsterRef.NameKey;
            _t_ref.occupy = 1;
            _t_ref.mapObjectElement = MapObjectElement.Monster;
            _t_ref.level = _monster.MonsterRef.Level;
            _t_ref.relateId = _monster.MonsterRef.Id;
            return _t_ref;
        }

        /// <summary>
        /// 格子在某个世界城市上时，那座城市的物件（格子号按 WorldMapCityMgr.GridIDToVector 排列）；否则为 null
        /// </summary>
        private GroundMapObjectRef _worldCityGridObjectRef(Vector2 _pos)
        {
            // Checks every grid number of every city, occupy * occupy per city, so the cost grows
            // with the number of cities and their size.
            foreach (WorldCityInfo _t_city in WorldMapCityMgr.instance.WorldCityDic.Values)
            {
                int _t_occupy = _t_city.refData.Occupy;
                for (int _t_grid = 1; _t_grid <= _t_occupy * _t_occupy; _t_grid++)
                {
                    if (WorldMapCityMgr.instance.GridIDToVector(_t_city, _t_grid) != _pos)
                        continue;
                    // Cloned because element, level and gridID are set per cell below; changing
                    // the shared instance would leak to other callers.
                    GroundMapObjectRef _t_ref = GetGroundMapObjectRef(_t_city.sid + 1000, true);
                    // A city whose id is missing from the object table ends the search with null
                    // rather than trying other cities.
                    if (null == _t_ref)
                        return null;
                    _t_ref.mapObjectElement = MapObjectElement.WorldCity;
                    _t_ref.level = _t_city.level;
                    _t_ref.gridID = _t_grid;
                    return _t_ref;
                }
            }
            return null;
        }

        /// <summary>
        /// 格子的地表（格子未加载时为表中的第一种地表）
        /// </summary>
        public GrandMapSurface GetGroundMapSurface(Vector2 _pos)
        {
            GroundMapRefObj _t_cell;
            // bottomRefObj is the surface key stored for the loaded cell.
            if (_m_dMapRefObj.TryGetValue(_pos, out _t_cell))
                return GrandMapSurfaceTable.GrandMapSurfacesByKey(_t_cell.bottomRefObj);
            // Index 0 of the table, not a key lookup.
            return GrandMapSurfaceTable.GrandMapSurfaces(0);
        }

        /// <summary>
        /// 玩家主城占的格子边长（物件表里的主城物件）
        /// </summary>
        public int GetPlayerCityOccupy()
        {
            GroundMapObjectRef _t_city = GetGroundMapObjectRef(_getPlayerCityObjectId());
            // A missing city object or an occupy below 1 gives 1.
            return null == _t_city ? 1 : Mathf.Max(_t_city.occupy, 1);
        }

        /// <summary>
        /// 物件表里的主城物件的 id（没有为 0）
        /// </summary>
        private int _getPlayerCityObjectId()
        {
            // The first City entry in table order is used; 0 is returned if there is none, and a
            // lookup of 0 then finds nothing unless the table has an id 0.
            for (int i = 0; i < GrandMapObjectTable.Count; i++)
            {
                GrandMapObject _t_obj = GrandMapObjectTable.GrandMapObjects(i);
                if (_t_obj.MapObjectElement == EnumMapObjectElement.City)
                    return _t_obj.Id;
            }
            return 0;
        }

        private void _initRefObjDic()
        {
            _m_dRefObjDic = new Dictionary<int, GroundMapObjectRef>();
            for (int i = 0; i < GrandMapObjectTable.Count; i++)
            {
                GrandMapObject _t_obj = GrandMapObjectTable.GrandMapObjects(i);
                GroundMapObjectRef _t_ref = new GroundMapObjectRef();
                _t_ref.id = _t_obj.Id;
                // Objects without a sprite entry keep the default sprite ids.
                if (_t_obj.SpriteNameLength > 0)
                {
                    _t_ref.sptMainId = _t_obj.SpriteName(0).Value.MainId;
                    _t_ref.sptSubId = _t_obj.SpriteName(0).Value.SubId;
                }
                _t_ref.name = _t_obj.Name;
                _t_ref.occupy = _t_obj.Occupy;
                _t_ref.isPlace = _t_obj.IsPlace;
                // Converted by name, so every EnumMapObjectElement member must have a
                // MapObjectElement member with the same name, or Enum.Parse throws.
                _t_ref.mapObjectElement = (MapObjectElement)Enum.Parse(typeof(MapObjectElement), _t_obj.MapObjectElement.ToString());
                _t_ref.offset_X = _t_obj.OffsetX;
                _t_ref.offset_Y = _t_obj.OffsetY;
                _t_ref.mapElement = _t_obj.MapElement;
                _t_ref.level = _t_obj.Level;
                _t_ref.relateId = _t_obj.RelateId;
                // Indexer assignment lets a later entry with the same id replace an earlier one
                // instead of throwing.
                _m_dRefObjDic[_t_ref.id] = _t_ref;
            }
            // 城池的物件 id 为城池表 id 加 1000
            for (int i = 0; i < GrandMapCityTable.Count; i++)
            {
                GrandMapCity _t_city = GrandMapCityTable.GrandMapCitys(i);
                GroundMapObjectRef _t_ref = new GroundMapObjectRef();
                // City 5 becomes object 1005. The city loop runs after the object loop, so a city
                // replaces any object whose id already has that value.
                _t_ref.id = _t_city.Id + 1000;
                if (_t_city.SpriteNameLength > 0)
                {
                    _t_ref.sptMainId = _t_city.SpriteName(0).Value.MainId;
                    _t_ref.sptSubId = _t_city.SpriteName(0).Value.SubId;
                }
                _t_ref.name = _t_city.Name;
                _t_ref.occupy = _t_city.Occupy;
                // Cities are never placeable and have no map element.
                _t_ref.isPlace = false;
                _t_ref.mapObjectElement = MapObjectElement.City;
                _t_ref.offset_X = _t_city.OffsetX;
                _t_ref.offset_Y = _t_city.OffsetY;
                _t_ref.mapElement = EnumMapElement.None;
                _t_ref.level = _t_city.DefaultLevel;
                _t_ref.relateId = _t_city.Id;
                _m_dRefObjDic[_t_ref.id] = _t_ref;
            }
        }
        #endregion

        #region 危险区域
        /// <summary>
        /// 格子在城池周围的危险区域里（城池左下 occupy + 3、下 4 格起，边长 MapDangerRange + occupy 的方块）
        /// </summary>
        public bool IsDangerArea(Vector2 _pos)
        {
            // Built once from GrandMapCityTable and never rebuilt.
            if (null == _m_hsDangerArea)
            {
                _m_hsDangerArea = new HashSet<Vector2>();
                for (int i = 0; i < GrandMapCityTable.Count; i++)
                {
                    GrandMapCity _t_city = GrandMapCityTable.GrandMapCitys(i);
                    int _t_occupy = _t_city.Occupy;
                    // The corner is occupy + 3 cells below the city in x and 4 in y: a city of
                    // size 2 at (100, 100) starts at (95, 96).
                    Vector2 _t_v0 = new Vector2(_t_city.PosX, _t_city.PosY) + new Vector2(-(_t_occupy + 3), -4);
                    // Each side is MapDangerRange + occupy cells long; overlapping areas of nearby
                    // cities simply merge in the set.
                    for (int x = 0; x < DmConstant.MapDangerRange + _t_occupy; x++)
                    {
                        for (int y = 0; y < DmConstant.MapDangerRange + _t_occupy; y++)
                        {
                            _m_hsDangerArea.Add(_t_v0 + new Vector2(x, y));
                        }
                    }
                }
            }
            // Flooring lets fractional positions, such as centres from GetOccupyCentre, match the
            // cell they fall in.
            return _m_hsDangerArea.Contains(new Vector2(Mathf.Floor(_pos.x), Mathf.Floor(_pos.y)));
        }
        #endregion

        #region 地形块
        /// <summary>
        /// 格子所在的地形块（主 id；子 id 为 0）：块按行排列，每行 MapDataNum 块
        /// </summary>
        public int GetMapBlockId(Vector2 _coordinate)
        {
            // Blocks are square and sized from MapWidth alone, and y uses the same size. A size
            // below 1 becomes 1.
            int _t_size = Mathf.Max(DmConstant.MapWidth / DmConstant.MapDataNum, 1);
            int _t_bx = Mathf.Clamp((int)_coordinate.x / _t_size, 0, DmConstant.MapDataNum - 1);
            int _t_by = Mathf.Clamp((int)_coordinate.y / _t_size, 0, DmConstant.MapDataNum - 1);
            // With MapWidth 1200 and MapDataNum 12 the block size is 100, so cell (250, 130) gives
            // bx 2, by 1 and block 14. Coordinates below zero or past the map clamp to the edge
            // blocks.
            return _t_by * DmConstant.MapDataNum + _t_bx;
        }

        /// <summary>
        /// 加载 _coordinate 周围 MapRefreshRadius 格内的地形块，读入它们的格子；全部读入后调用 _loadedCall
        /// </summary>
        public void LoadMapAround(Vector2 _coordinate, Action _loadedCall)
        {
            List<int> _t_blocks = new List<int>();
            int _t_r = DmConstant.MapRefreshRadius;
            // Checks the centre and the eight points MapRefreshRadius cells away in each
            // direction; blocks lying between those points but off them are not added.
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    int _t_id = GetMapBlockId(_coordinate + new Vector2(dx * _t_r, dy * _t_r));
                    // Near the middle of a block several sample points share an id, so duplicates
                    // are dropped to load each block once.
                    if (!_t_blocks.Contains(_t_id))
                        _t_blocks.Add(_t_id);
                }
            }
            // The callback runs when this count reaches zero, so _loadedCall runs only after every
            // requested block has reported back.
            int _t_waiting = _t_blocks.Count;
            for (int i = 0; i < _t_blocks.Count; i++)
            {
                // Declared inside the loop so each callback keeps its own block id rather than
                // sharing the loop variable.
                int _t_id = _t_blocks[i];
                GrandMapLoadMgr.instance.LoadGrandMap(_t_id, 0, () =>
                {
                    // Blocks read before are skipped by _readMapBlock, but the count still goes
                    // down, so the callback still runs.
                    _readMapBlock(_t_id);
                    _t_waiting--;
                    if (_t_waiting == 0 && null != _loadedCall)
                        _loadedCall();
                });
            }
        }

        private void _readMapBlock(int _blockId)
        {
            // Each block is read only once until ClearMapBlocks.
            if (_m_hsLoadedBlock.Contains(_blockId))
                return;
            SOGrandMap _t_map;
            // The key joins the block id with sub id 0, matching the LoadGrandMap call above.
            GrandMapLoadMgr.instance._m_dGrandMap.TryGetValue(GarvaFen.ALCommon.mergeInt(_blockId, 0), out _t_map);
            // A block the loader has not cached is not marked as read, so a later call can try it
            // again.
            if (null == _t_map)
                return;
            _m_hsLoadedBlock.Add(_blockId);
            for (int i = 0; i < _t_map.pointList.Count; i++)
            {
                GroundMapRefObj _t_cell = _t_map.pointList[i];
                // Keyed by the cell's own position, so every block's cells share one dictionary.
                _m_dMapRefObj[new Vector2(_t_cell.posX, _t_cell.posY)] = _t_cell;
            }
        }

        /// <summary>
        /// 丢弃读入的格子与加载的地形块（离开世界地图时）
        /// </summary>
        public void ClearMapBlocks()
        {
            // Both collections are cleared with the loader cache, so the next LoadMapAround reads
            // the cells again from new data.
            _m_dMapRefObj.Clear();
            _m_hsLoadedBlock.Clear();
            GrandMapLoadMgr.instance.ClearCache();
        }
        #endregion
    }
}
