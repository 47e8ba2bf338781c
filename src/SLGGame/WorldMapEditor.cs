/*
 * Builds and edits a diamond-tiled world map in Unity. Once the reference tables have loaded and
 * initialised, it either reads terrain from the colours of a background texture and regions from a
 * second texture, or copies tiles from a saved map set, and then places the table's cities with
 * danger squares around them. A fixed window of pooled tile GameObjects around the screen centre
 * is created once and then recycled as the camera moves, and each tile's sprite and top object are
 * taken from mapObjsRef. The Z, X and C keys in Update place and remove the object chosen through
 * a message, with GridCanPlace colouring a footprint preview and RefreshIsPlace keeping
 * placeability and city-range counts in step. OnGUI adds camera jumps, random placement and batch
 * tools; Update does nothing until the Start callback chain has finished.
 */
using LitJson;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// XLua's Hotfix attribute marks this class for Lua hotfix injection, so its method bodies can
    /// be replaced from Lua at runtime.
    /// </summary>
    [Hotfix]
    public class WorldMapEditor : MonoBehaviour
    {
        #region Fields

        // 场景相机
        public Camera camera;
        // 选择框
        public GameObject selectSprite;
        // 放置范围底板预制件
        public GameObject bottomSprite;
        // 显示宽度
        public int showWidth;
        // 显示高度
        public int showHeight;
        // 截取背景图 区域左下角在图片中的位置
        public Vector2 startPoint;
        // 截取图片时候关系像素的宽度
        public int map_Width;
        // 截取图片时候关系像素的高度
        public int map_Height;
        // 地形数据
        private int[,] map;
        // 是否从保存数据中读取
        private bool isReadFile;
        // 地图字典
        private Dictionary<Vector2, GroundMapRefObj> mapObjsRef;
        // 地图装饰物关系，Key ： 点位 ； Value ： 原装饰物ID
        private Dictionary<Vector2, short> mapDec;
        // 删除装饰物的时候需要还原这些点位
        private List<Vector2> dangerArea;
        // 黄色判定标志
        private const int dangerId = 99;
        //鼠标当前位置
        private Vector2 mouseCoordinate;
        //屏幕中心位置
        private Vector2 centerCoordinate;
        //上一次更新屏幕时的中心下标
        private Vector2 lastCenterCoordinate;
        // 背景图名称，路径为 Texture/
        public string prefabGrandT2d;
        // 所属地区图片名称，路径为 Texture/
        public string prefabGrandBelongT2d;
        // 背景图
        private Texture2D t2d;
        // 地形颜色
        private Color grassLand;
        /// <summary>
        /// Together with grassLand these are the five reference colours that Init registers in
        /// colorDic as terrain ids 0 to 4 in this order; GetColorCorrespondingEnum compares image
        /// pixels against them.
        /// </summary>
        private Color water;
        private Color desert;
        private Color lava;
        private Color snowfield;
        // 颜色误差
        private float offset;
        // 地区ID字典
        private Dictionary<int, Color> colorDic;
        //颜色所属地区
        private Dictionary<Color, int> belongColor;
        // 地区点位
        private Dictionary<int, List<Vector2>> belongAreaDic;
        // 瓷片预制件
        private GameObject prefab_MapGrid;
        // 瓷片根节点
        private Transform detailMapRoot;
        // 显示中的瓷片
        private Dictionary<Vector2, GameObject> mapObjs;
        // 显示中的顶部物体
        private Dictionary<Vector2, GameObject> mapTopObjs;
        /// <summary>
        /// Set at the end of the reference-data callback chain; Update returns at once until then,
        /// because the map arrays, sprites and lookups are not built before that point.
        /// </summary>
        private bool isStart;
        /// <summary>
        /// Becomes true after the first ready Update has built the tile pool with InitObj and
        /// filled it with ShowMap, so the pool is created only once.
        /// </summary>
        private bool isInit;
        // 初始默认图片瓷片名
        private string prefabSptName;
        // 地编素材
        private UnityEngine.Object[] mapAtlas;
        // 瓷片半宽
        private float width;
        // 瓷片半高
        private float height;
        // 子节点‘Bottom’列表
        private List<GameObject> subBottom;
        // 地形对应ID
        private Dictionary<int, int> mapToElementDic;
        // 地图物体引用
        private Dictionary<int, GroundMapObjectRef> refObjDic;
        // 保存的地图数据
        private SOGrandMapRefSet refGrandSo;

        #endregion Fields

        #region Initializer

        /// <summary>
        /// Runs when Unity creates the component; values given here to public serialized fields are
        /// only defaults that inspector values replace, while the private collections and GUI
        /// strings start as set here.
        /// </summary>
        public WorldMapEditor()
        {
            // // 显示宽度
            showWidth = 20;
            // // 显示高度
            showHeight = 20;

            // 截取背景图 区域左下角在图片中的位置
            startPoint = new Vector2(0, 0);
            // 截取图片时候关系像素的宽度
            map_Width = 1000;
            // 截取图片时候关系像素的高度
            map_Height = 1000;

            // 地图字典
            mapObjsRef = new Dictionary<Vector2, GroundMapRefObj>();
            // 地图装饰物关系，Key ： 点位 ； Value ： 原装饰物ID
            mapDec = new Dictionary<Vector2, short>();
            // 删除装饰物的时候需要还原这些点位
            dangerArea = new List<Vector2>();

            //鼠标当前位置
            mouseCoordinate = Vector3.zero;
            //屏幕中心位置
            centerCoordinate = Vector3.zero;
            //上一次更新屏幕时的中心下标
            lastCenterCoordinate = Vector3.zero;

            // 背景图名称，路径为 Texture/
            prefabGrandT2d = "map_1";
            // 所属地区图片名称，路径为 Texture/
            prefabGrandBelongT2d = "50";

            //初始化地形颜色
            grassLand = new Color(0, 1, 0, 1);
            water = new Color(0, 0, 1, 1);
            // Desert is given as 0-255 channel values divided by 255 because Color takes channels
            // in the range 0..1.
            desert = new Color(253f / 255, 218f / 255, 63f / 255, 1);
            lava = new Color(1, 0, 0, 1);
            snowfield = new Color(1, 1, 1, 1);

            // Per-channel tolerance for terrain matching: a pixel channel must lie strictly within
            // ±0.08 of the reference, so a green of 0.93 still matches grassLand's 1.0 while 0.92
            // does not.
            offset = 0.08f;
            // 地区ID字典
            colorDic = new Dictionary<int, Color>();

            //颜色所属地区
            belongColor = new Dictionary<Color, int>();

            // Maps a region id to the zero-based tile coordinates that carry it; filled while
            // loading and read by RandomPlace and the region jump button.
            belongAreaDic = new Dictionary<int, List<Vector2>>();

            // 显示中的瓷片
            mapObjs = new Dictionary<Vector2, GameObject>();
            // 显示中的顶部物体
            mapTopObjs = new Dictionary<Vector2, GameObject>();

            // 初始默认图片瓷片名
            prefabSptName = "1000||4444";
            // 子节点‘Bottom’列表
            subBottom = new List<GameObject>();

            // 地形对应ID
            mapToElementDic = new Dictionary<int, int>();

            // -1 means no object is selected; GridCanPlace, RandomPlace and the Z key then do
            // nothing unless an explicit id is passed.
            refId = -1;
            // 随机定点位置 
            appointX = "0";
            // 随机定点位置 
            appointY = "0";
            // 随机定点，随机数量
            rangeNum = "1";
            // 随机定点，随机位置
            belong = "0";
             // 跳转步数
            turnStep = "0";
            // 跳转间隔 X
            turnDeltaX = "10";
            // 跳转间隔 Y
            turnDeltaY = "10";

            // The debug GUI starts expanded.
            isShow = true;
        }

        #endregion Initializer

        #region Methods
        /// <summary>
        /// Starts a callback chain: loading the reference tables calls OnLoadRefdata, whose
        /// initialisation callback is OnInitedRefdata, and only that last step builds the map.
        /// </summary>
        void Start()
        {
            SLGGame.RefData.CLRefDataModule.LoadRefData(OnLoadRefdata);
        }

        private void OnLoadRefdata()
        {
            SLGGame.RefData.CLRefDataModule.Init(OnInitedRefdata);
        }

        private void OnInitedRefdata()
        {
            // 服务器返回选中更改推送
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_REFMAPOBJECT, OnChangeRefMapObject);
            // A non-null saved map set switches the editor to reading mode: Init then skips pixel
            // parsing, and LoadSOGrandMapRefSet copies tiles from the saved list instead of
            // sampling the region image.
            refGrandSo = SOGrandMapRefSet.GetGrandMapRef();
            if (refGrandSo != null)
            {
                isReadFile = true;
            }


            // Init must come first because LoadSOGrandMapRefSet reads map, the terrain lookup and
            // refObjDic, all of which Init builds.
            Init();
            LoadSOGrandMapRefSet(refGrandSo);
            // Unlocks Update; everything it touches exists from here on.
            isStart = true;
        }

        /// <summary>
        /// 初始化背景
        /// </summary>
        private void Init()
        {
            // 加载地编素材
            mapAtlas = Resources.LoadAll("build_res/scenes/WorldMap/mapSprites", typeof(Sprite));

            // Parent of every pooled tile and placement preview quad; tile positions computed
            // later are local to it.
            detailMapRoot = transform.Find("DetailMapRoot");
            // 瓷片预制件
            prefab_MapGrid = Resources.Load<GameObject>("build_res/__WCGGCommonInfo/prefab_MapGrid");
            // 加载背景图
            Sprite sp = loadSprite(prefabGrandT2d);
            // The background texture is read pixel by pixel below, so it must be readable for
            // GetPixel to work.
            t2d = sp.texture;

            // 限制范围至最大最小下标
            startPoint.x = Mathf.Clamp(startPoint.x, 1, t2d.width - 2);
            // Keeps startPoint at least one pixel inside each edge, because the parse loop below
            // also reads the ring of pixels at offset -1 and at map_Width or map_Height.
            startPoint.y = Mathf.Clamp(startPoint.y, 1, t2d.height - 2);
            // Shrinks the sampled area so that the extra border pixel on the right and top still
            // fits: with a texture 1024 pixels wide and startPoint.x 100, map_Width becomes
            // min(1000, 923) = 923.
            map_Width = Mathf.Min(map_Width, t2d.width - (int)startPoint.x - 1);
            map_Height = Mathf.Min(map_Height, t2d.height - (int)startPoint.y - 1);

            // The array has a one-cell border on every side: pixel startPoint + (i, j) lands in
            // map[i + 1, j + 1], so tile (0, 0) is map[1, 1], and GetSpriteCode can read the
            // neighbours of edge tiles without bounds checks.
            map = new int[map_Width + 2, map_Height + 2];

            // The colour dictionaries and terrain parsing exist only on the image route; with a
            // saved set, map keeps its default zeros and colorDic and belongColor stay empty.
            if (!isReadFile)
            {
                colorDic.Add(0, grassLand);
                colorDic.Add(1, water);
                colorDic.Add(2, desert);
                colorDic.Add(3, lava);
                colorDic.Add(4, snowfield);

                // 添加地区颜色所属
                for (int i = 0; i < GrandMapAscriptionTable.Count; ++i)
                {
                    // Each ascription row turns its 0-255 RGB into an opaque Color keyed to its
                    // county id; two rows with the same RGB would make Dictionary.Add throw.
                    GrandMapAscription grand = GrandMapAscriptionTable.GrandMapAscriptions(i);
                    Color color = new Color(grand.RValue * 1f / 255, grand.GValue * 1f / 255,
                                        grand.BValue * 1f / 255, 1);
                    belongColor.Add(color, grand.CountyId);
                }
                // 判断标志，当读取文件中出现错误时直接输出结束读取文件
                string check = string.Empty;
                // 地编图片
                /*大陆地型数据配置如下:
                    草地：0(0,1,0)(调和交融)
                    水  ：1(0,0,1)(纯净的水)
                    沙漠：2(253,218,63)
                    熔岩：3(1,0,0)
                    雪原：4(1,1,1)
                */
                for (int i = -1; i < map_Width + 1; i++)
                {
                    // Both loops start at -1 and end at map_Width or map_Height so that the border
                    // ring of the array is filled too.
                    for (int j = -1; j < map_Height + 1; j++)
                    {
                        int x = (int)startPoint.x + i;
                        int y = (int)startPoint.y + j;

                        Color readC = t2d.GetPixel(x, y);
                        // The terrain id is stored even when it is -1, so the failing cell keeps
                        // -1 and later gets no tile entry.
                        map[i + 1, j + 1] = GetColorCorrespondingEnum(readC);
                        if (map[i + 1, j + 1] == -1)
                        {
                            check = string.Format("{0}坐标{1}读取颜色出错，该颜色{2}不存在与已知类型\n", check, new Vector2(i + 1, j + 1), readC);
                            // Stops at the first unknown colour: this break leaves the column, and
                            // the check after the inner loop leaves the outer one, so only one
                            // error is logged and every cell not yet read keeps 0.
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(check))
                        break;
                }
                if (!string.IsNullOrEmpty(check))
                {
                    Debug.LogError(check);
                }
            }
            // 获取瓷片宽高
            Sprite s = loadSprite(prefabSptName);

            // Half the tile sprite's size, reduced by 0.01, is the step of the diamond layout;
            // neighbouring tiles end up 0.02 world units closer than their sprite size, so they
            // overlap slightly.
            width = (s.bounds.size.x / 2) - 0.01f;
            height = (s.bounds.size.y / 2) - 0.01f;

            // Object and city references must exist before LoadSOGrandMapRefSet looks cities up by
            // id.
            InitRefObjDic();

            //设置扫描线的顶点
            Vector2 screenVec = (Vector2)GetArrayToScreenCoordinates(new Vector2(0, 0));
            // Puts the camera over tile (0, 0) at z -10.
            camera.transform.position = new Vector3(screenVec.x, screenVec.y, -10f);

            foreach (MapElementLevel key in Enum.GetValues(typeof(MapElementLevel)))
            {
                // Converts each terrain level to the MapElement member with the same name; a level
                // name that MapElement lacks makes Enum.Parse throw.
                int value = (int)((MapElement)Enum.Parse(typeof(MapElement), key.ToString()));
                mapToElementDic.Add((int)key, value);
                // The dictionary holds both directions: the level key maps to its MapElement
                // value, and the negated MapElement value maps back to the level, which
                // GetSpriteCode uses to undo its comparison.
                mapToElementDic.Add(-value, (int)key);
            }

        }


        /// <summary>
        /// Returns the shared entry rather than a copy, or null for an unknown id; callers that
        /// change its fields, like RefreshOffset, change it for every tile showing that object,
        /// whereas placement code clones it first.
        /// </summary>
        public GroundMapObjectRef GetGroundMapObjectRef(int _id)
        {
            GroundMapObjectRef groundMapObjectRef = null;
            if (refObjDic.ContainsKey(_id))
            {
                groundMapObjectRef = refObjDic[_id];
            }
            return groundMapObjectRef;
        }

        /// <summary>
        /// Builds one lookup for both tables: map objects keep their table id and cities are stored
        /// at their id plus 1000, so city 5 becomes 1005 with relateId 5. A later row with an id
        /// already present overwrites the earlier entry.
        /// </summary>
        private void InitRefObjDic()
        {
            refObjDic = new Dictionary<int, GroundMapObjectRef>();

            for (int i=0; i < GrandMapObjectTable.Count; i++)
            {
                GroundMapObjectRef groundMapObjectRef;
                GrandMapObject grandMapObject = GrandMapObjectTable.GrandMapObjects(i);
                groundMapObjectRef = new GroundMapObjectRef();
                groundMapObjectRef.id = grandMapObject.Id;
                // Only the first sprite entry of each row is used for display.
                groundMapObjectRef.sptMainId = grandMapObject.SpriteName(0).Value.MainId;
                groundMapObjectRef.sptSubId = grandMapObject.SpriteName(0).Value.SubId;
                groundMapObjectRef.name = grandMapObject.Name;
                groundMapObjectRef.occupy = grandMapObject.Occupy;
                groundMapObjectRef.isPlace = grandMapObject.IsPlace;
                groundMapObjectRef.mapObjectElement = (MapObjectElement)Enum.Parse(typeof(MapObjectElement), grandMapObject.MapObjectElement.ToString());
                groundMapObjectRef.offset_X = grandMapObject.OffsetX;
                groundMapObjectRef.offset_Y = grandMapObject.OffsetY;
                groundMapObjectRef.mapElement = grandMapObject.MapElement;
                groundMapObjectRef.level = grandMapObject.Level;
                groundMapObjectRef.relateId = grandMapObject.RelateId;
                refObjDic[groundMapObjectRef.id] = groundMapObjectRef;
            }
            for (int j = 0; j < GrandMapCityTable.Count; j++)
            {
                GroundMapObjectRef groundMapObjectRef;
                GrandMapCity grandMapCity = GrandMapCityTable.GrandMapCitys(j);
                groundMapObjectRef = new GroundMapObjectRef();
                // The 1000 offset lets cities share refObjDic with map objects;
                // LoadSOGrandMapRefSet and RefreshWorldMapCity look cities up with the same
                // offset, and saved-data loading treats any id of 1000 or more as a city.
                groundMapObjectRef.id = grandMapCity.Id + 1000;
                groundMapObjectRef.sptMainId = grandMapCity.SpriteName(0).Value.MainId;
                groundMapObjectRef.sptSubId = grandMapCity.SpriteName(0).Value.SubId;
                groundMapObjectRef.name = grandMapCity.Name;
                groundMapObjectRef.occupy = grandMapCity.Occupy;
                // A city is never a decoration, so placing one marks its footprint as not
                // placeable; EnumMapElement.None is stored as its terrain requirement.
                groundMapObjectRef.isPlace = false;
                groundMapObjectRef.mapObjectElement = MapObjectElement.City;
                groundMapObjectRef.offset_X = grandMapCity.OffsetX;
                groundMapObjectRef.offset_Y = grandMapCity.OffsetY;
                groundMapObjectRef.mapElement = EnumMapElement.None;
                groundMapObjectRef.level = grandMapCity.DefaultLevel;
                groundMapObjectRef.relateId = grandMapCity.Id;
                refObjDic[groundMapObjectRef.id] = groundMapObjectRef;
            }
        }

        /// <summary>
        /// 加载地图所属信息
        /// </summary>
        /// <param name="refGrandSo"></param>
        private void LoadSOGrandMapRefSet(SOGrandMapRefSet refGrandSo)
        {
            // The region image is used only on the image route, where each tile's region comes
            // from the pixel at its texture position.
            Sprite readC = loadSprite(prefabGrandBelongT2d);
            Texture2D t2dC = readC.texture;
            if (refGrandSo == null)
            {
                // Walks the interior cells only, that is tiles 0..map_Width-1 by 0..map_Height-1;
                // the border ring serves only as neighbour data.
                for (short i = 1; i < map.GetLength(0) - 1; i++)
                {
                    for (short j = 1; j < map.GetLength(1) - 1; j++)
                    {
                        MapElementLevel level = (MapElementLevel)map[i, j];

                        short x = (short)(startPoint.x + i - 1);
                        short y = (short)(startPoint.y + j - 1);
                        short belong = 0;
                        // Pixels outside the region image leave the tile in region 0, as do
                        // colours that GetBelongColorCorrespondingEnum cannot match.
                        if (x >= 0 && x < t2dC.width && y >= 0 && y < t2dC.height)
                        {
                            Color c = t2dC.GetPixel(x, y);
                            belong = GetBelongColorCorrespondingEnum(c);
                        }
                        // Only the five terrain levels produce a tile; any other value, such as
                        // the -1 left by a failed colour match, falls to default, and that
                        // coordinate is then absent from mapObjsRef.
                        switch (level)
                        {
                            default:
                                break;
                            case MapElementLevel.GrassLand:
                            case MapElementLevel.Water:
                            case MapElementLevel.Desert:
                            case MapElementLevel.Lava:
                            case MapElementLevel.Snowfield:
                                GroundMapRefObj groundMapRefObj = new GroundMapRefObj();
                                // One-based row-major id, (i - 1) * map_Height + j: with
                                // map_Height 1000, tile (2, 3), stored at map[3, 4], gets 2 * 1000
                                // + 4 = 2004.
                                groundMapRefObj.id = (i - 1) * (map.GetLength(1) - 2) + j;
                                groundMapRefObj.posX = (short)(i - 1);
                                groundMapRefObj.posY = (short)(j - 1);
                                // The surface id comes from the four-corner code of this cell and
                                // its neighbours, and the surface row decides whether the bare
                                // tile accepts objects.
                                groundMapRefObj.bottomRefObj = GetGroundMapSurfaceRefObj(GetSpriteCode(i, j));
                                groundMapRefObj.topObj = 0;
                                GrandMapSurface grandMapSurface = GrandMapSurfaceTable.GrandMapSurfacesByKey(groundMapRefObj.bottomRefObj);
                                groundMapRefObj.isPlace = grandMapSurface.IsPlace;
                                groundMapRefObj.belong = belong;
                                groundMapRefObj.RangeInCity = 0;
                                // Keys are zero-based tile coordinates, the array index minus one,
                                // matching what GetArrayCoordinates returns for the mouse.
                                mapObjsRef[new Vector2(i, j) - Vector2.one] = groundMapRefObj;

                                if (!belongAreaDic.ContainsKey(belong))
                                {
                                    belongAreaDic.Add(belong, new List<Vector2>());
                                }
                                belongAreaDic[belong].Add(new Vector2(i, j) - Vector2.one);
                                break;
                        }
                    }
                }


                // Cities are placed only after every tile exists, because GridCanPlace and
                // RefreshIsPlace read the tiles of the footprint.
                for (int i = 0; i < GrandMapCityTable.Count; i++)
                {
                    GrandMapCity city = GrandMapCityTable.GrandMapCitys(i);
                    Vector2 coordinate = new Vector2(city.PosX, city.PosY);
                    GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(city.Id + 1000);
                    // The explicit id and reference make the check independent of the UI
                    // selection, but the region filter in belong still applies; at start-up it
                    // holds "0", which turns that filter off. Both 1 and dangerId count as
                    // placeable, so a city overlapping another city's danger area is still placed.
                    if (GridCanPlace(coordinate, groundMapObjectRef.id, groundMapObjectRef) >= 1)
                    {
                        mapObjsRef[coordinate].topObj = (short)groundMapObjectRef.id;
                        SetTopObj(coordinate);
                        RefreshIsPlace(coordinate, groundMapObjectRef.isPlace, groundMapObjectRef.occupy, groundMapObjectRef.mapObjectElement);
                    }
                    else
                    {
                        Debug.LogError(string.Format("点:{0},{1}   不可放置{2}", coordinate.x, coordinate.y, groundMapObjectRef.name));
                    }
                    // Danger square around the city: it starts occupy + 3 tiles lower in x and 4
                    // tiles lower in y and spans MapDangerRange + occupy tiles on each axis, so
                    // for a city of occupy 2 at (50, 60) it starts at (45, 56). On this route the
                    // square is recorded even when the city could not be placed.
                    Vector2 v0 = coordinate + new Vector2(-(groundMapObjectRef.occupy + 3), -4);
                    for (int x = 0; x < DmConstant.MapDangerRange + groundMapObjectRef.occupy; x++)
                    {
                        for (int y = 0; y < DmConstant.MapDangerRange + groundMapObjectRef.occupy; y++)
                        {
                            dangerArea.Add(v0 + new Vector2(x, y));
                        }
                    }
                }
            }
            else
            {
                // Saved tiles are taken one by one, and each keeps its stored region, placeability
                // and city-range count.
                Debug.LogWarning("TODO:从保存数据中读取");
                for (int i = 0; i < refGrandSo.refList.Count; i++)
                {
                    GroundMapRefObj groundMapRefObj = GroundMapRefObj.Clone(refGrandSo.refList[i]);
                    GroundMapObjectRef m = GetGroundMapObjectRef(groundMapRefObj.topObj);
                    if (m == null)
                    {
                        // A top object id with no reference entry is cleared to 0, which SetTopObj
                        // treats as an empty tile.
                        groundMapRefObj.topObj = 0;
                    }
                    else
                    {
                        if (m.isPlace)
                        {
                            // Decorations are remembered per tile so that removing a building
                            // placed over one can restore it.
                            mapDec[new Vector2(groundMapRefObj.posX, groundMapRefObj.posY)] = groundMapRefObj.topObj;
                        }
                        // Ids of 1000 and above are cities, following the offset used in
                        // InitRefObjDic, so their danger squares are rebuilt with the same shape
                        // as on a fresh map.
                        if (groundMapRefObj.topObj >= 1000)
                        {
                            Vector2 v0 = new Vector2(groundMapRefObj.posX - m.occupy - 3, groundMapRefObj.posY - 4);
                            for (int x = 0; x < DmConstant.MapDangerRange + m.occupy; x++)
                            {
                                for (int y = 0; y < DmConstant.MapDangerRange + m.occupy; y++)
                                {
                                    dangerArea.Add(v0 + new Vector2(x, y));
                                }
                            }
                        }
                    }
                    mapObjsRef[new Vector2(groundMapRefObj.posX, groundMapRefObj.posY)] = groundMapRefObj;

                    if (!belongAreaDic.ContainsKey(groundMapRefObj.belong))
                    {
                        belongAreaDic.Add(groundMapRefObj.belong, new List<Vector2>());
                    }
                    // Region lists are rebuilt from the stored region of each tile, so the region
                    // jump and RandomPlace work the same on both routes.
                    belongAreaDic[groundMapRefObj.belong].Add(new Vector2(groundMapRefObj.posX, groundMapRefObj.posY));
                }

            }
        }

        /// <summary>
        /// Color转换为Enum
        /// </summary>
        /// <param name="_c"></param>
        /// <returns></returns>
        private int GetColorCorrespondingEnum(Color _c)
        {
            // Returns the key of the first reference colour, in dictionary order, whose four
            // channels all lie strictly within offset of the pixel, and -1 when none does; alpha
            // must also be near 1, so transparent pixels fail.
            foreach (var item in colorDic)
            {
                if ((item.Value.r - offset < _c.r && _c.r < item.Value.r + offset) &&
                    (item.Value.g - offset < _c.g && _c.g < item.Value.g + offset) &&
                    (item.Value.b - offset < _c.b && _c.b < item.Value.b + offset) &&
                    (item.Value.a - offset < _c.a && _c.a < item.Value.a + offset))
                {
                    return item.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// 转为所属区域
        /// </summary>
        /// <param name="_c"></param>
        /// <returns></returns>
        private short GetBelongColorCorrespondingEnum(Color _c)
        {
            // A much tighter tolerance than for terrain: 0.01 is about 2.5 steps out of 255, so a
            // region colour matches only when it is almost exact, and an unmatched pixel gives
            // region 0.
            float offset = 0.01f;
            foreach (var item in belongColor)
            {
                if ((item.Key.r - offset < _c.r && _c.r < item.Key.r + offset) &&
                        (item.Key.g - offset < _c.g && _c.g < item.Key.g + offset) &&
                        (item.Key.b - offset < _c.b && _c.b < item.Key.b + offset) &&
                        (item.Key.a - offset < _c.a && _c.a < item.Key.a + offset))
                {
                    return (short)item.Value;
                }
            }
            return 0;
        }

        //当前屏幕视野
        private void InitObj(Vector2 _centerCoordinate)
        {
            // Recording the centre here means the first Update after creation sees no shift and
            // does not call RefreshMap.
            lastCenterCoordinate = _centerCoordinate;
            // The window runs from -showWidth/2 up to showWidth/2 - 1 around the centre: with 20
            // and centre x 50 that is columns 40..59. RefreshMap assumes exactly this shape.
            for (int i = -showWidth / 2; i < showWidth / 2; i++)
            {
                for (int j = -showHeight / 2; j < showHeight / 2; j++)
                {
                    int x = (int)_centerCoordinate.x + i;
                    int y = (int)_centerCoordinate.y + j;
                    // 瓷片拷贝
                    GameObject gameObj = Instantiate(prefab_MapGrid, detailMapRoot);
                    gameObj.transform.name = x + " : " + y;
                    gameObj.SetActive(false);
                    // Tiles are keyed by absolute tile coordinates, and their topSprite child is
                    // tracked separately under the same key so both can be moved together.
                    mapObjs[new Vector2(x, y)] = gameObj;

                    gameObj = gameObj.transform.Find("topSprite").gameObject;
                    gameObj.SetActive(false);
                    mapTopObjs[new Vector2(x, y)] = gameObj;
                }
            }
        }

        //地图显示
        private void ShowMap(Vector2 _centerCoordinate)
        {
            for (int i = -showWidth / 2; i < showWidth / 2; i++)
            {
                for (int j = -showHeight / 2; j < showHeight / 2; j++)
                {
                    int x = (int)_centerCoordinate.x + i;
                    int y = (int)_centerCoordinate.y + j;

                    // The indexer needs every key of the window, which InitObj created for the
                    // same centre.
                    GameObject obj = mapObjs[new Vector2(x, y)];
                    // 屏幕坐标转换
                    Vector3 pos = new Vector3((x + y) * width, (y - x) * height, 0);

                    string name = string.Empty;
                    // A coordinate outside the map, or one without a surface, gets the default
                    // tile sprite.
                    if (!mapObjsRef.ContainsKey(new Vector2(x, y)) || mapObjsRef[new Vector2(x, y)].bottomRefObj == 0)
                    {
                        name = prefabSptName;
                    }
                    else
                    {
                        // 加载旁边瓷片贴图
                        GrandMapSurface grandMapSurface = GrandMapSurfaceTable.GrandMapSurfacesByKey(mapObjsRef[new Vector2(x, y)].bottomRefObj);
                        name = grandMapSurface.SpriteName(0).Value.MainId+ "||" + grandMapSurface.SpriteName(0).Value.SubId;
                    }
                    SpriteRenderer texture = obj.GetComponent<SpriteRenderer>();
                    texture.sprite = loadSprite(name);
                    obj.SetActive(true);
                    obj.transform.localPosition = pos;
                    SetTopObj(new Vector2(x, y));
                }
            }
        }

        //刷新地图
        private void RefreshMap(Vector2 _centerCoordinate)
        {

            // Refreshes by recycling: tiles that leave the window on the trailing side are moved
            // to the entering side and given new sprites, so no tile is created or destroyed while
            // scrolling.
            Vector2 lastPos = lastCenterCoordinate;
            lastCenterCoordinate = _centerCoordinate;

            int deltaX = (int)(_centerCoordinate.x - lastPos.x);
            int deltaY = (int)(_centerCoordinate.y - lastPos.y);

            // Unit direction of the shift on each axis: -1, 0 or 1.
            int moveDirX = deltaX == 0 ? 0 : deltaX / Mathf.Abs(deltaX);
            int moveDirY = deltaY == 0 ? 0 : deltaY / Mathf.Abs(deltaY);

            // The window is one tile longer on its negative side, so the edge tile index is
            // shifted by one depending on direction: a positive move uses 0, a negative move or no
            // move uses -1.
            int offsetX = moveDirX > 0 ? 0 : -1;
            int offsetY = moveDirY > 0 ? 0 : -1;
            //获取要刷新的行数
            if (deltaX != 0)
            {
                // Column pass: the i-th trailing column moves to the i-th entering column. With
                // width 20 and the centre moving from 50 to 52, column 40 goes to 61 and column 41
                // to 60; moving from 50 to 49 sends column 59 to 39. Capping i at showWidth moves
                // the whole window on jumps larger than it.
                for (int i = 0; i < Mathf.Abs(deltaX) && i < showWidth; i++)
                {
                    for (int j = -showHeight / 2; j < showHeight / 2 ; j++)
                    {
                        int x = (int)(lastPos.x - moveDirX * (showWidth / 2 - i)) + offsetX;
                        int y = (int)lastPos.y + j;
                        Vector2 oldPos = new Vector2(x, y);

                        if (deltaY != 0)
                        {
                            // On a diagonal move, the tiles of this column that sit in trailing
                            // rows jump straight to their entering row. With height 20 and y
                            // moving from 50 to 52, y 40 gives foo 2 and becomes 61, y 41 gives
                            // foo 1 and becomes 60, and y 42 gives 0 and stays.
                            int foo = moveDirY * ((int)_centerCoordinate.y - y + offsetY) - showHeight / 2;
                            if (foo > 0)
                            {
                                y = (int)lastPos.y + moveDirY * (showHeight / 2 + foo) - 1 - offsetY;
                            }
                        }

                        x = (int)_centerCoordinate.x + moveDirX * (showWidth / 2 - i - 1) + offsetX;

                        ReplaceGameObjectByPosition(oldPos, new Vector2(x, y));
                    }
                }
            }

            if (deltaY != 0)
            {
                // Row pass: the same recycling along y, for the rows that left the window.
                for (int i = 0; i < Mathf.Abs(deltaY) && i < showHeight; i++)
                {
                    for (int j = -showWidth / 2; j < showWidth / 2; j++)
                    {
                        int x = (int)lastPos.x + j;
                        int y = (int)(lastPos.y - moveDirY * (showHeight / 2 - i)) + offsetY;
                        Vector2 oldPos = new Vector2(x, y);

                        if (deltaX != 0)
                        {
                            // Skips tiles in columns the column pass has already moved, so no tile
                            // is moved twice.
                            int foo = moveDirX * ((int)_centerCoordinate.x - x + offsetX) - showWidth / 2;
                            if (foo > 0)
                            {
                                continue;
                            }
                        }

                        y = (int)_centerCoordinate.y + moveDirY * (showHeight / 2 - i - 1) + offsetY;

                        ReplaceGameObjectByPosition(oldPos, new Vector2(x, y));
                    }
                }
            }
        }

        //坐标偏移
        private void ReplaceGameObjectByPosition(Vector2 oldCoordinate, Vector2 newCoordinate)
        {
            // Gives one pooled tile the sprite of the surface at its new coordinate, places it
            // with the same projection as ShowMap, then rekeys both pool maps.
            int x = (int)newCoordinate.x;
            int y = (int)newCoordinate.y;
            Vector3 pos = new Vector3((x + y) * width, (y - x) * height, 0);

            // 更换显示地图
            string name = string.Empty;
            if (!mapObjsRef.ContainsKey(new Vector2(x, y)) || mapObjsRef[new Vector2(x, y)].bottomRefObj == 0)
            {
                name = prefabSptName;
            }
            else
            {
                // 加载旁边瓷片贴图
                GrandMapSurface grandMapSurface = GrandMapSurfaceTable.GrandMapSurfacesByKey(mapObjsRef[new Vector2(x, y)].bottomRefObj);
                name = grandMapSurface.SpriteName(0).Value.MainId + "||" + grandMapSurface.SpriteName(0).Value.SubId;
            }

            // If the old coordinate is not in the pool, the indexer throws; the move is logged and
            // skipped, and the pool is left unchanged.
            GameObject obj;
            try
            {
                obj = mapObjs[oldCoordinate];
            }
            catch(Exception e)
            {
                Debug.LogWarning(oldCoordinate + " 移动到 " + new Vector2(x, y) + " 时发生错误 ： " + e.Message);
                return;
            }
            obj.transform.name = x + " : " + y;
            SpriteRenderer texture = obj.GetComponent<SpriteRenderer>();
            texture.sprite = loadSprite(name);
            obj.transform.localPosition = pos;

            mapObjs[newCoordinate] = obj;
            mapObjs.Remove(oldCoordinate);
            // 刷新顶部偏移
            RefreshOffset(oldCoordinate);

            mapTopObjs[newCoordinate] = mapTopObjs[oldCoordinate];
            mapTopObjs.Remove(oldCoordinate);
            // Shows, hides or changes the sprite of the moved top object for whatever sits on the
            // new tile.
            SetTopObj(newCoordinate);
        }

        // 刷新偏移量
        private void RefreshOffset(Vector2 _coordinate)
        {
            // Exits for tiles that are not in the pool, not in the map, or have no top object.
            if (!mapTopObjs.ContainsKey(_coordinate))
                return;

            if (!mapObjsRef.ContainsKey(_coordinate))
                return;

            if (mapObjsRef[_coordinate].topObj == 0)
                return;

            GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(mapObjsRef[_coordinate].topObj);
            // 把现在的坐标偏移存储
            groundMapObjectRef.offset_X = mapTopObjs[_coordinate].transform.localPosition.x;
            groundMapObjectRef.offset_Y = mapTopObjs[_coordinate].transform.localPosition.y;
        }

        //给某瓷片格子设置物体
        private void SetTopObj(Vector2 _coordinate)
        {
            // Only tiles inside the visible pool have a top sprite; callers still update map data
            // for other tiles, and it is shown once the tile scrolls into view.
            if (!mapTopObjs.ContainsKey(_coordinate))
                return;

            GameObject gameObj = mapTopObjs[_coordinate];

            if (!mapObjsRef.ContainsKey(_coordinate) || mapObjsRef[_coordinate].topObj == 0)
            {
                gameObj.SetActive(false);
                return;
            }
            GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(mapObjsRef[_coordinate].topObj);
            // An id without a reference entry is only logged, and the top sprite keeps its
            // previous state.
            if (groundMapObjectRef == null)
            {
                Debug.LogError(mapObjsRef[_coordinate].topObj);
                return;
            }

            // A decoration on a tile that something else has made unplaceable stays hidden; this
            // is how a building hides the decorations in its footprint.
            if (groundMapObjectRef.isPlace && !mapObjsRef[_coordinate].isPlace)
            {
                gameObj.SetActive(false);
                return;
            }

            if (groundMapObjectRef.isPlace)
            {
                // Decorations that are shown are recorded, so the X key and RefreshWorldMapCity
                // can restore them later.
                mapDec[_coordinate] = mapObjsRef[_coordinate].topObj;
            }

            gameObj.SetActive(true);
            // z grows by 0.00001 per tile row, for example -0.999 at y 100 and -0.998 at y 200,
            // giving top sprites in different rows distinct depths.
            Vector3 vector3 = new Vector3(groundMapObjectRef.offset_X, groundMapObjectRef.offset_Y, -1 + 0.00001f * _coordinate.y);
            gameObj.transform.localPosition = vector3;

            string name = groundMapObjectRef.sptMainId + "||" + groundMapObjectRef.sptSubId;
            gameObj.GetComponent<SpriteRenderer>().sprite = loadSprite(name);
        }

        // 判断当前点位是否可以放置
        private int GridCanPlace(Vector2 _coordinate, int _refId = -1, GroundMapObjectRef _refobj = null)
        {
            // 判断该点位可否放置
            if (_refId == -1)
            {
                // With no explicit id, the current selection is used; with neither, 0 is returned
                // before any preview is drawn.
                if (refId == -1)
                {
                    return 0;
                }
                _refId = refId;
            }
            // A passed reference is used as it is; otherwise the selected object's entry is
            // cloned.
            GroundMapObjectRef groundMapObjectRef = _refobj;
            if (groundMapObjectRef == null)
            {
                // 获得需要放置的物体引用Id所对应的对象属性
                groundMapObjectRef = GroundMapObjectRef.Clone(GetGroundMapObjectRef(_refId));
            }
            // 检查放置现场空间范围，准备物体， 1：黄色判定，2：红色判定
            for (int i = 0; i < groundMapObjectRef.occupy; i++)
            {
                // The footprint is occupy by occupy tiles growing toward lower x and higher y from
                // the anchor: occupy 2 at (10, 10) covers (10, 10), (10, 11), (9, 10) and (9, 11).
                // Each tile gets a preview quad from subBottom, which grows on demand and is
                // reused, and every quad starts green.
                for (int j = 0; j < groundMapObjectRef.occupy; j++)
                {
                    int index = i * groundMapObjectRef.occupy + j;
                    if (subBottom.Count < index + 1)
                    {
                        GameObject g = Instantiate(bottomSprite, detailMapRoot);
                        g.name = "Bottom_" + index;
                        subBottom.Add(g);
                    }
            
                    subBottom[index].GetComponent<SpriteRenderer>().sprite = loadSprite("1000||4444");
                    // 放置状态，（入城范围）
                    subBottom[index].GetComponent<SpriteRenderer>().color = Color.green;
                    Vector3 vector3 = GetArrayToScreenCoordinates(new Vector2(_coordinate.x - i, _coordinate.y + j));
                    subBottom[index].transform.localPosition = new Vector3(vector3.x, vector3.y, -1.5f);
                    subBottom[index].SetActive(true);
                    // Sets the preview animation back to its start for every quad.
                    subBottom[index].GetComponent<Animation>()["bottomAnim"].time = 0;
                }
            }
            // Quads left over from a larger earlier footprint are hidden.
            for (int i = groundMapObjectRef.occupy * groundMapObjectRef.occupy; i < subBottom.Count; i++)
            {
                subBottom[i].SetActive(false);
            }
            // 可放置状态标志
            int canSet = 1;
            // The result starts as placeable; any red tile forces 0 for good, and a yellow tile
            // can only raise a still-positive result to dangerId.
            for (int i = 0; i < groundMapObjectRef.occupy; i++)
            {
                for (int j = 0; j < groundMapObjectRef.occupy; j++)
                {
                    Vector2 v2 = new Vector2(_coordinate.x - i, _coordinate.y + j);
                    // The surface row is fetched only for tiles that exist; the default value is
                    // never compared, because the missing-tile test comes first in the condition.
                    GrandMapSurface gmSurface = mapObjsRef.ContainsKey(v2) ? GrandMapSurfaceTable.GrandMapSurfacesByKey(mapObjsRef[v2].bottomRefObj) : default(GrandMapSurface);
                    // 如果占地区域过大，超出已知区域可放置表示
                    if (!mapObjsRef.ContainsKey(v2) || !mapObjsRef[v2].isPlace || ((sbyte)groundMapObjectRef.mapElement != 0 && groundMapObjectRef.mapElement != gmSurface.MapElement) || (int.Parse(belong) != 0 && mapObjsRef[v2].belong != int.Parse(belong)) || (IsBelongToResource(groundMapObjectRef.mapObjectElement) && mapObjsRef[v2].RangeInCity > 0))
                    {
                        // A tile turns red when any of these holds: it is missing, it is not
                        // placeable, its terrain differs from a non-zero requirement, it lies
                        // outside the region typed in belong (0 turns that check off), or the
                        // object is a resource and the tile lies within some city's range. belong
                        // is parsed on each call, so non-numeric text throws FormatException. The
                        // log names the first reason in that order.
                        if (!mapObjsRef.ContainsKey(v2))
                        {
                            Debug.Log(string.Format("字典中不存在{0}该点", v2));
                        }
                        else if (!mapObjsRef[v2].isPlace)
                        {
                            Debug.Log(string.Format("{0}点不可放置", v2));
                        }
                        else if ((sbyte)groundMapObjectRef.mapElement != 0 && groundMapObjectRef.mapElement != gmSurface.MapElement)
                        {
                            Debug.Log(string.Format("前置地形为{0}，{1}点地形为{2}", groundMapObjectRef.mapElement, v2, gmSurface.MapElement));
                        }
                        else if (int.Parse(belong) != 0 && mapObjsRef[v2].belong != int.Parse(belong))
                        {
                            Debug.Log(string.Format("要求区域为{0}，{1}点区域为{2}", int.Parse(belong), v2, mapObjsRef[v2].belong));
                        }
                        else
                        {
                            Debug.Log(string.Format("对象类型为{0}，{1}点为城市范围内", groundMapObjectRef.mapObjectElement, v2));
                        }
                        canSet = 0;
                        // 放置状态，（不可放置）
                        subBottom[i * groundMapObjectRef.occupy + j].GetComponent<SpriteRenderer>().color = Color.red;
                    }
                    //围墙判定中，此处展示为黄色
                    else if (dangerArea.Contains(v2))
                    {
                        subBottom[i * groundMapObjectRef.occupy + j].GetComponent<SpriteRenderer>().color = Color.yellow;
                        // Yellow tiles are still accepted by the Z key and by city loading, which
                        // take any result of 1 or more; RandomPlace rejects them.
                        if (canSet > 0)
                        {
                            canSet = dangerId;
                        }
                    }
                }
            }
            // 0：不可放置 1：可放置 dangerId：黄色判定
            return canSet;
        }

        /// <summary>
        /// Resource building types; GridCanPlace keeps them off tiles whose RangeInCity is above 0.
        /// </summary>
        private bool IsBelongToResource(MapObjectElement _element)
        {
            if (_element == MapObjectElement.Farmland || _element == MapObjectElement.Sawmill ||
                _element == MapObjectElement.Quarry || _element == MapObjectElement.Smelters)
            {
                return true;
            }
            return false;
        }
            
        /// <summary>
        /// Settlement types; placing or removing one changes RangeInCity around it in
        /// RefreshIsPlace.
        /// </summary>
        private bool IsBelongToCity(MapObjectElement _element)
        {
            if (_element == MapObjectElement.Capital || _element == MapObjectElement.City ||
                _element == MapObjectElement.Town || _element == MapObjectElement.Village)
            {
                return true;
            }
            return false;
        }

        // 随机放置，通过UI调用
        private void RandomPlace(int _num, int _refId = -1)
        {
            if (_refId == -1)
            {
                if (refId == -1)
                {
                    return;
                }
                _refId = refId;
            }
            // Region 0 samples any tile of the sampled area uniformly; the integer Random.Range
            // excludes its maximum.
            int x = map_Width;
            int y = map_Height;

            int ba = int.Parse(belong);
            bool allArea = ba == -1;
            int belen = 1;
            int total = 0;
            // A value of -1 walks regions 1..n, where n counts the non-zero regions in
            // belongAreaDic, treating region ids as contiguous from 1; an id missing from the
            // dictionary throws KeyNotFoundException.
            // The belong field is left at the last region walked.
            if (ba == -1)
            {
                belen = belongAreaDic.Count - (belongAreaDic.ContainsKey(0) ? 1 : 0);
            }
            // 有指定区域
            for (int t = 1; t <= belen; t++)
            {
                if (allArea)
                {
                    ba = t;
                    belong = string.Empty + t;
                }
                int index = 0;
                int genNum = 0;
                for (int i = 0; i < _num; i++)
                {
                    // index is not reset between objects, so each region gets 500 failed tries in
                    // total, not 500 per object; a success breaks before the increment and does
                    // not use up a try.
                    for (; index < 500; index++)
                    {
                        Vector2 vec = Vector2.zero;
                        if (ba == 0)
                            vec = new Vector2(UnityEngine.Random.Range(0, x), UnityEngine.Random.Range(0, y));
                        else
                        {
                            var vec2 = belongAreaDic[ba];
                            vec = vec2[UnityEngine.Random.Range(0, vec2.Count)];
                        }

                        //判断该点位可否放置
                        int s = GridCanPlace(vec, _refId);
                        // Danger (yellow) spots are rejected here, unlike manual placement.
                        if (s > 0 && s != dangerId)
                        {
                            Debug.Log("**********Random " + i + ": " + vec + "************");
                            // Each placement writes the id, refreshes the top sprite and updates
                            // placeability and city range, the same sequence as the Z key.
                            GroundMapObjectRef groundMapObjectRef = GroundMapObjectRef.Clone(GetGroundMapObjectRef(_refId));
                            mapObjsRef[vec].topObj = (short)groundMapObjectRef.id;
                            SetTopObj(vec);
                            RefreshIsPlace(vec, groundMapObjectRef.isPlace, groundMapObjectRef.occupy, groundMapObjectRef.mapObjectElement);
                            // 可放置个数增加
                            genNum++;
                            break;
                        }
                    }
                    if (index >= 500)
                    {
                        Debug.LogError(string.Format("{0}区域随机布置尝试次数大于{1}次，停止放置", ba, 500));
                        break;
                    }

                    // A further stop for a region: more placements than it has tiles.
                    if(ba != 0 && genNum > belongAreaDic[ba].Count)
                    {
                        Debug.LogError(string.Format("超过区域{0}可放置个数，停止放置", ba));
                        break;
                    }
                }
                // Logs the count for each region, then adds it to the overall total.
                Debug.LogWarning(string.Format("实际在区域{0}随机布置{1}个", ba, genNum));
                total += genNum;
            }

            Debug.LogWarning(string.Format("----实际总随机布置{0}个-----", total));
        }

        // 刷新可放置范围
        private void RefreshIsPlace(Vector2 _coordinate, bool _isPlace, int _occupy, MapObjectElement _mapObjectElement)
        {
            // Every footprint tile must exist in mapObjsRef, which a passed GridCanPlace check
            // ensures; otherwise the indexer throws.
            for (int i = 0; i < _occupy; i++)
            {
                for (int j = 0; j < _occupy; j++)
                {
                    Vector2 v2 = new Vector2(-i, j) + _coordinate;
                    mapObjsRef[v2].isPlace = _isPlace;
                    // When covering, the anchor keeps its top sprite visible because it carries
                    // the new object, while the other top sprites in the footprint are hidden;
                    // when freeing, all of them are shown again.
                    if (i + j == 0 && !_isPlace)
                    {
                        continue;
                    }

                    if (mapTopObjs.ContainsKey(v2) && mapObjsRef[v2].topObj > 0)
                    {
                        mapTopObjs[v2].SetActive(_isPlace);
                    }
                }
            }

            // 刷新城市放置状态
            if (IsBelongToCity(_mapObjectElement))
            {
                //入城范围，视觉15格
                int scanNum = 15;
                // A settlement affects the 31 by 31 square around its anchor: placing it (isPlace
                // false) adds one to the RangeInCity of each existing tile and freeing it
                // subtracts one, so overlapping settlements stack and a tile is open to resources
                // only when its count is back at 0.
                for (int i = -scanNum; i <= scanNum; i++)
                {
                    for (int j = -scanNum; j <= scanNum; j++)
                    {
                        Vector2 v2 = new Vector2(i, j) + _coordinate;
                        if (!mapObjsRef.ContainsKey(v2))
                            continue;
                        if (!_isPlace)
                            mapObjsRef[v2].RangeInCity++;
                        else
                            mapObjsRef[v2].RangeInCity--;

                    }
                }
            }

        }

        /// <summary>
        /// Builds a four-digit code with one digit per tile corner, in the order (-1,-1), (-1,+1),
        /// (+1,+1), (+1,-1) around (i, j). Each corner looks at the four cells that share it, maps
        /// their terrain ids to MapElement values, takes the largest and maps it back, so the
        /// dominant terrain wins each corner; a cell whose neighbours all hold id 1 yields "1111".
        /// Coordinates on the border ring get the default sprite name.
        /// </summary>
        private string GetSpriteCode(int i, int j)
        {
            string name = string.Empty;
            if (i < 1 || j < 1 || i >= map.GetLength(0) - 1 || j >= map.GetLength(1) - 1)
            {
                name = prefabSptName;
            }
            else
            {
                name += (int)mapToElementDic[-1 * (Mathf.Max(new int[] { mapToElementDic[map[i, j]], mapToElementDic[map[i - 1, j]], mapToElementDic[map[i - 1, j - 1]], mapToElementDic[map[i, j - 1]] }))];
                name += (int)mapToElementDic[-1 * (Mathf.Max(new int[] { mapToElementDic[map[i, j]], mapToElementDic[map[i - 1, j]], mapToElementDic[map[i - 1, j + 1]], mapToElementDic[map[i, j + 1]] }))];
                name += (int)mapToElementDic[-1 * (Mathf.Max(new int[] { mapToElementDic[map[i, j]], mapToElementDic[map[i, j + 1]], mapToElementDic[map[i + 1, j + 1]], mapToElementDic[map[i + 1, j]] }))];
                name += (int)mapToElementDic[-1 * (Mathf.Max(new int[] { mapToElementDic[map[i, j]], mapToElementDic[map[i + 1, j]], mapToElementDic[map[i + 1, j - 1]], mapToElementDic[map[i, j - 1]] }))];
            }
            return name;
        }

        /// <summary>
        /// 加载Sprite
        /// </summary>
        /// <param name="spriteName"></param>
        /// <returns></returns>
        private Sprite loadSprite(string spriteName)
        {

            try
            {
                // Names containing the "||" separator address the editor atlas: AtlasSpriteIndex
                // parses the name, and the atlas is searched linearly for a sprite with the parsed
                // object name.
                string[] ss = spriteName.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                if (ss.Length > 1)
                {
                    AtlasSpriteIndex ai = new AtlasSpriteIndex();
                    ai.readIndex(spriteName);
                    for (int i = 0; i < mapAtlas.Length; i++)
                    {
                        if (((Sprite)mapAtlas[i]).name == ai.objName)
                        {
                            return (Sprite)mapAtlas[i];
                        }
                    }
                }
                // Plain names, and atlas names that are not found, fall back to a prefab under
                // Resources/Sprite whose SpriteRenderer supplies the sprite.
                return Resources.Load<GameObject>("Sprite/" + spriteName).GetComponent<SpriteRenderer>().sprite;
            }
            catch (Exception ex)
            {
                // Any failure, such as a prefab that Resources cannot find, is logged, and a new
                // empty Sprite is returned instead of throwing.
                Debug.LogError(string.Format("加载{0}的Sprite时出错，{1}", spriteName, ex.Message));
            }

            return new Sprite();
        }

        /// <summary>
        /// Runs every frame once started: finds the centre and mouse tiles, keeps the pool in step,
        /// moves the cursor, then handles the Z, X and C keys in that order.
        /// </summary>
        void Update()
        {
            // 保险起见
            if (!isStart)
                return;

            //确定中心点坐标
            Vector3 vector3 = new Vector2((Screen.width / 2), (Screen.height / 2));

            // The tile under the screen centre, which the pool follows.
            centerCoordinate = GetArrayCoordinates(vector3);

            //获取鼠标所在点瓷片的坐标
            mouseCoordinate = GetArrayCoordinates(Input.mousePosition);
            //初始化地图
            if (!isInit)
            {
                // On the first ready frame the pool is built and shown around the centre; InitObj
                // records that centre, so the refresh check below does nothing this frame.
                InitObj(centerCoordinate);
                ShowMap(centerCoordinate);
                isInit = true;
            }
            //刷新地图
            if (lastCenterCoordinate != centerCoordinate)
            {
                // Any change of the centre tile recycles the edges of the pool.
                RefreshMap(centerCoordinate);
            }

            //选择框
            selectSprite.gameObject.transform.position = new Vector3(camera.ScreenToWorldPoint(Input.mousePosition).x, camera.ScreenToWorldPoint(Input.mousePosition).y, -4f);

            // Z : 放置物体
            if (Input.GetKeyDown(KeyCode.Z))
            {
                // Without a selection, or with placement mode off, this return ends Update for the
                // frame, so X and C presses in the same frame are ignored.
                if (refId == -1 || !isSetMap)
                    return;

                GroundMapObjectRef groundMapObjectRef = GroundMapObjectRef.Clone(GetGroundMapObjectRef(refId));
                // Results 1 and dangerId both pass, so yellow tiles can be built on by hand.
                if (GridCanPlace(mouseCoordinate) >= 1)
                {
                    mapObjsRef[mouseCoordinate].topObj = (short)groundMapObjectRef.id;
                    SetTopObj(mouseCoordinate);

                    //刷新是否可以放置状态
                    RefreshIsPlace(mouseCoordinate, groundMapObjectRef.isPlace, groundMapObjectRef.occupy, groundMapObjectRef.mapObjectElement);
                }
            }

            // X : 取消放置物体
            if (Input.GetKeyDown(KeyCode.X) && mapObjsRef.ContainsKey(mouseCoordinate) && mapObjsRef[mouseCoordinate].topObj != 0)
            {
                // 释放点位上的装饰物
                GrandMapSurface grandMapSurface = GrandMapSurfaceTable.GrandMapSurfacesByKey(mapObjsRef[mouseCoordinate].bottomRefObj);
                GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(mapObjsRef[mouseCoordinate].topObj);

                // Freeing restores the surface's own placeability over the footprint and, for
                // settlements, lowers RangeInCity again.
                RefreshIsPlace(mouseCoordinate, grandMapSurface.IsPlace, groundMapObjectRef.occupy, groundMapObjectRef.mapObjectElement);

                // 查看是否有装饰物
                if (mapDec.ContainsKey(mouseCoordinate))
                {
                    // If the top object is the recorded decoration, the tile is emptied and the
                    // record dropped; if something was built over a decoration, the decoration
                    // comes back instead.
                    if (mapDec[mouseCoordinate] == mapObjsRef[mouseCoordinate].topObj)
                    {
                        mapDec.Remove(mouseCoordinate);
                        mapObjsRef[mouseCoordinate].topObj = 0;
                    }
                    else
                    {
                        // 更换为装饰物
                        mapObjsRef[mouseCoordinate].topObj = mapDec[mouseCoordinate];
                    }
                }
                else
                {
                    mapObjsRef[mouseCoordinate].topObj = 0;
                }
                SetTopObj(mouseCoordinate);
            }

            // C : 设置选中后是否可以放置
            if (Input.GetKeyDown(KeyCode.C))
            {
                // Toggles placement mode and the cursor sprite; a new selection turns it back on.
                isSetMap = !isSetMap;
                selectSprite.gameObject.SetActive(isSetMap);
            }
        }

       
        /// <summary>
        /// Variant of GetArrayCoordinates for a world-space point.
        /// </summary>
        public Vector2 GetCoordinates(Vector3 _pos)
        {
            Vector2 coordinates = Vector3.zero;
            coordinates = GetArrayCoordinates(_pos, true);
            return coordinates;
        }

        //通过Ui界面坐标算出瓷片下标
        public Vector2 GetArrayCoordinates(Vector2 _pos, bool _isWorldPoint = false)
        {
            // Screen points are first converted through the camera; with _isWorldPoint set, the
            // point is used directly.
            Vector2 vector = Vector2.zero;
            if (_isWorldPoint)
            {
                vector = _pos;
            }
            else
            {
                vector = camera.ScreenToWorldPoint(_pos);
            }

            // Pushes the point a millionth away from zero on both axes, so a point lying exactly
            // on a cell line falls into a definite cell.
            float offset_small = 0.000001f;
            if (vector.x < 0)
            {
                vector.x -= offset_small;
            }
            else
            {
                vector.x += offset_small;
            }
            if (vector.y < 0)
            {
                vector.y -= offset_small;
            }
            else
            {
                vector.y += offset_small;
            }
            // Snaps to the lower-left corner of the width-by-height cell holding the point; the
            // int cast truncates toward zero, so negative coordinates step one further cell down
            // to get the floor.
            float center_x = (int)(vector.x / width) * width;
            if (vector.x < 0) center_x -= width;
            float center_y = (int)(vector.y / height) * height;
            if (vector.y < 0) center_y -= height;
            //除以(width/2) (height/2) 然后差值强转int32 然后截断浮动值向下取整,然后加上最大半径求模
            if ((int)(Mathf.Round(Mathf.Abs(center_x) / width) % 2 + Mathf.Round(Mathf.Abs(center_y) / height) % 2) % 2 == 0)
            {
                //如果是奇数加上半个height
                float wide = center_x + width - vector.x;
                // Each cell holds one diagonal edge between diamonds, and the parity of its
                // indices sets the direction. Here the edge falls from the upper left to the lower
                // right: a point above it belongs to the diamond centred on the cell's upper-right
                // corner, and otherwise the lower-left corner is the centre.
                float high = (wide * height) / width + center_y;
                //差值小于坐标y增量是一个高度    大于就是下个宽度
                if (high < vector.y)
                {
                    center_x += width;
                    center_y += height;
                }
            }
            else //如果是偶数需要加上半个宽
            {
                // Here the edge rises from the lower left to the upper right: a point above it
                // belongs to the diamond centred on the upper-left corner, and otherwise to the
                // one on the lower-right corner.
                float wide = vector.x - center_x;
                float high = (wide * height) / width + center_y;
                if (high < vector.y)
                {
                    center_y += height;
                }
                else
                {
                    center_x += width;
                }
            }

            // Inverse projection: with a = center_x/width = x + y and b = center_y/height = y - x,
            // x = (a - b)/2 and y = b + x. A centre at (3 * width, -height) gives a = 3 and b =
            // -1, so x = 2 and y = 1.
            int arrow_x = (int)((Mathf.Round(center_x / width) - Mathf.Round(center_y / height)) / 2);
            int arrow_y = (int)(Mathf.Round(center_y / height) + arrow_x);

            return new Vector2(arrow_x, arrow_y);
        }

        //把下标化成屏幕坐标
        public Vector3 GetArrayToScreenCoordinates(Vector2 _vec, bool isWorldMap = false)
        {
            //屏幕坐标转换
            float x = (_vec.x + _vec.y) * width;
            // Same projection as ShowMap; the fixed z of -10 is the camera depth, so the result
            // can be assigned straight to the camera position.
            float y = (_vec.y - _vec.x) * height;

            return new Vector3(x, y, -10);
        }

        // ********** Event ********** //
        // 修改UI上所选中的ID
        private void OnChangeRefMapObject(object _objs)
        {
            // The message payload must be a boxed int, otherwise the cast throws.
            refId = (int)_objs;
            GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(refId);
            if (groundMapObjectRef == null)
            {
                Debug.LogError("选择对象为空, 表ID为:" + refId);
                return;
            }
            // Shows the chosen object's sprite on the cursor and turns placement mode on.
            selectSprite.GetComponent<SpriteRenderer>().sprite = loadSprite(groundMapObjectRef.sptMainId + "||" + groundMapObjectRef.sptSubId);
            selectSprite.gameObject.SetActive(true);
            isSetMap = true;
        }

        private short GetGroundMapSurfaceRefObj(string spriteName)
        {
            for (int i = 0; i < GrandMapSurfaceTable.Count; i++)
            {
                // The four-digit corner code is parsed as an integer, so leading zeros vanish:
                // "0012" matches a surface whose SubId is 12. The first match wins, and -1 means
                // no surface has that code.
                if (int.Parse(spriteName) == GrandMapSurfaceTable.GrandMapSurfaces(i).SpriteName(0).Value.SubId)
                {
                    GrandMapSurface g = GrandMapSurfaceTable.GrandMapSurfaces(i);
                    return (short)g.Id;
                }
            }
            return -1;
        }


        private void FillMap()
        {
            int white = 200;
            //所有对象修正
            Debug.Log("WaitForEnd");
            foreach (var item in mapObjsRef)
            {
                // Tiles in the 200 by 200 block at the origin are the source: every placeable tile
                // outside it copies the top object of the tile at (x mod 200, y mod 200), so (450,
                // 130) takes the object of (50, 130).
                if (item.Key.x < white && item.Key.y < white)
                    continue;

                if (!item.Value.isPlace)
                    continue;

                Vector2 vec2 = new Vector2(item.Key.x % white, item.Key.y % white);
                // Only a placeable source that has an object is copied, and only topObj changes;
                // placeability, city ranges and decoration records are left as they are, and a
                // source coordinate missing from the map makes the indexer throw.
                if (mapObjsRef[vec2].isPlace && mapObjsRef[vec2].topObj != 0)
                {
                    item.Value.topObj = mapObjsRef[vec2].topObj;
                }
            }
            Debug.Log("End");
        }

        private void RefreshWorldMapCity()
        {
            // First clears everything inside the recorded danger squares, which covers the old
            // cities and any other object built there.
            for (int i = 0; i < dangerArea.Count; i++)
            {
                if (!mapObjsRef.ContainsKey(dangerArea[i]))
                    continue;

                GrandMapSurface grandMapSurface = GrandMapSurfaceTable.GrandMapSurfacesByKey(mapObjsRef[dangerArea[i]].bottomRefObj);
                if (mapObjsRef[dangerArea[i]].topObj == 0)
                {
                    // Empty tiles only get their surface placeability back.
                    mapObjsRef[dangerArea[i]].isPlace = grandMapSurface.IsPlace;
                }
                else
                {
                    GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(mapObjsRef[dangerArea[i]].topObj);
                    // Occupied tiles are freed with the same steps as the X key.
                    RefreshIsPlace(dangerArea[i], grandMapSurface.IsPlace, groundMapObjectRef.occupy, groundMapObjectRef.mapObjectElement);

                    // 查看是否有装饰物
                    if (mapDec.ContainsKey(dangerArea[i]))
                    {
                        if (mapDec[dangerArea[i]] == mapObjsRef[dangerArea[i]].topObj)
                        {
                            mapDec.Remove(dangerArea[i]);
                            mapObjsRef[dangerArea[i]].topObj = 0;
                        }
                        else
                        {
                            // 更换为装饰物
                            mapObjsRef[dangerArea[i]].topObj = mapDec[dangerArea[i]];
                        }
                    }
                    else
                    {
                        mapObjsRef[dangerArea[i]].topObj = 0;
                    }
                    SetTopObj(dangerArea[i]);
                    Debug.Log("删除旧世界城市 ： " + dangerArea[i]);
                }
            }
            // After clearing, the list is rebuilt only from the cities that could be placed again.
            dangerArea.Clear();
            for (int i = 0; i < GrandMapCityTable.Count; i++)
            {
                GrandMapCity city = GrandMapCityTable.GrandMapCitys(i);
                Vector2 coordinate = new Vector2(city.PosX, city.PosY);
                GroundMapObjectRef groundMapObjectRef = GetGroundMapObjectRef(city.Id + 1000);
                if (GridCanPlace(coordinate, groundMapObjectRef.id, groundMapObjectRef) >= 1)
                {
                    mapObjsRef[coordinate].topObj = (short)groundMapObjectRef.id;
                    SetTopObj(coordinate);
                    RefreshIsPlace(coordinate, groundMapObjectRef.isPlace, groundMapObjectRef.occupy, groundMapObjectRef.mapObjectElement);
                }
                else
                {
                    Debug.LogError(string.Format("点:{0},{1}   不可放置{2}", coordinate.x, coordinate.y, groundMapObjectRef.name));
                    continue;
                }
                Vector2 v0 = coordinate + new Vector2(-(groundMapObjectRef.occupy + 3), -4);
                for (int x = 0; x < DmConstant.MapDangerRange + groundMapObjectRef.occupy; x++)
                {
                    for (int y = 0; y < DmConstant.MapDangerRange + groundMapObjectRef.occupy; y++)
                    {
                        dangerArea.Add(v0 + new Vector2(x, y));
                    }
                }
            }
        }

        // 跳转起始点，跳转步数间间隔
        private void TurnPos(bool _right)
        {
            // Text that does not parse leaves 0; a turnDeltaX of 0 makes the integer divisions
            // below throw DivideByZeroException.
            int nStep;
            int.TryParse(turnStep, out nStep);
            int deltaX;
            int.TryParse(turnDeltaX, out deltaX);
            int deltaY;
            int.TryParse(turnDeltaY, out deltaY);

            if (_right)
                nStep++;
            else
                nStep--;

            int we;
            int.TryParse(appointX, out we);
            int he;
            int.TryParse(appointY, out he);

            int x;
            int y;
            // 右
            if (nStep >= 0)
            {
                // 没超界
                int bound = (map_Width - we) / deltaX;
                // Forward stepping walks row he from we in deltaX steps up to the right edge, and
                // past bound it wraps to later rows starting at x 0, with range positions per row.
                // With map_Width 1000, we 0 and deltaX 10, bound is 100 and range 101: step 100 is
                // (1000, he), step 101 is (0, he + deltaY) and step 150 is (490, he + deltaY).
                int range = map_Width / deltaX + 1;
                if (nStep <= bound)
                {
                    x = nStep;
                    y = 0;
                }
                else
                {
                    we = 0;
                    x = (nStep - bound - 1) % range;
                    y = (nStep - bound - 1) / range + 1;
                }
            }
            else
            {
                // Backward stepping mirrors this toward x 0 and then wraps to earlier rows from
                // the right edge. With we 30 and deltaX 10, bound is -3: step -3 reaches (0, he)
                // and step -4 jumps to (1000, he - deltaY). C# remainders keep the sign of the
                // dividend, so later steps give negative multiples that walk left from 1000.
                int bound = -we / deltaX;
                // A start that is not on the step grid lowers bound by one more step.
                if(we % deltaX != 0)
                    bound--;
                int range = map_Width / deltaX + 1;
                // 没超界
                if (nStep >= bound)
                {
                    x = nStep;
                    y = 0;
                }
                else
                {
                    we = map_Width;
                    x = (nStep - bound + 1) % range;
                    y = (nStep - bound + 1) / range - 1;
                }
            }

            camera.transform.position = GetArrayToScreenCoordinates(new Vector2(we + deltaX * x, he + deltaY * y));
            // The step count is written back, so the GUI field shows it and the next press
            // continues from it.
            turnStep = nStep.ToString();
        }

        private void MapScriptObjectToTxt()
        {
            
        }

        private void SourceScriptObjectToTxt()
        {
            
        }

        #endregion Methods


        #region TXT

        #region 111 map.txt

        /// <summary>
        /// 转成字符串写入test文件中
        /// </summary>
        private void MapToTxt()
        {
            // Builds a bracketed text of records separated by '|', each holding id, posX, posY,
            // bottomRefObj, topObj, belong, isPlace and RangeInCity joined by commas, for example
            // [1,0,0,12,0,3,True,0|2,0,1,...]; bool fields print as True or False.
            string json = "[";

            // Reads the saved set afresh into a local variable that hides the field.
            SOGrandMapRefSet refGrandSo = SOGrandMapRefSet.GetGrandMapRef();

            // Exactly the first 10000 saved tiles are written; a shorter list makes the indexer
            // throw.
            for (int i = 0; i < 10000; i++)
            {
                TestData a = new TestData();
                a.id = refGrandSo.refList[i].id;
                json += a.id + ",";
                a.posX = refGrandSo.refList[i].posX;
                json += a.posX + ",";
                a.posY = refGrandSo.refList[i].posY;
                json += a.posY + ",";
                a.bottomRefObj = refGrandSo.refList[i].bottomRefObj;
                json += a.bottomRefObj + ",";
                a.topObj = refGrandSo.refList[i].topObj;
                json += a.topObj + ",";
                a.belong = refGrandSo.refList[i].belong;
                json += a.belong + ",";
                a.isPlace = refGrandSo.refList[i].isPlace;
                json += a.isPlace + ",";
                a.RangeInCity = refGrandSo.refList[i].RangeInCity;
                json += a.RangeInCity;
                json += "|";
            }
            // Drops the '|' left after the last record before closing the bracket.
            json = json.Remove(json.Length - 1, 1);
            json += "]";

            WriteToTxtFile("test", json);
        }

        /// <summary>
        /// Mirrors the eight tile fields that MapToTxt writes out.
        /// </summary>
        private class TestData
        {
            public int id;
            public int posX;
            public int posY;
            public int bottomRefObj;
            public int topObj;
            public int belong;
            public bool isPlace;
            public int RangeInCity;
        }
        #endregion 232 map.txt

        #region 633 进来

        private class MapSurfaceData
        {
            public int mapWidth;
            public int mapHeight;
            public List<int> mapArray;
            public MapSurfaceData()
            {
                mapArray = new List<int>();
            }
        }

        private class MapSourceData
        {
            public int id;
            public int x;
            public int y;
            public int belongId;
            public long resourceId;
        }

        private void WriteToTxtFile(string _fileName, string _json)
        {
        }

  
        #endregion 633 进来

        #endregion TXT

        #region Gui
        // 隔离ID
        private int refId;
        // 是否正处于地图放置状态
        private bool isSetMap;
        // 随机定点位置 
        private string appointX;
        // 随机定点位置 
        private string appointY;
        // 随机定点，随机数量
        private string rangeNum;
        // 随机定点，随机位置
        private string belong;
        // 跳转步数
        private string turnStep;
        // 跳转间隔 X
        private string turnDeltaX;
        // 跳转间隔 Y
        private string turnDeltaY;
        // 是否显示Gui
        private bool isShow;

        /// <summary>
        /// GUI方法
        /// </summary>
        public void OnGUI()
        {
            // The collapsed state draws only a button to expand the panel and skips the rest.
            if (!isShow)
            {
                if (GUI.Button(new Rect(10, 10, 40, 20), "显示"))
                {
                    isShow = true;
                }
                return;
            }
            // Every label and control drawn after this is tinted black.
            GUI.color = Color.black;

            // 屏幕左上角
            int leftPosX = 10;
            int leftPosY = 10;
            int width = 500;
            // Row height scales with screen height: 40 pixels at 640 high, 60 at 960.
            int height = 40 * Screen.height / 640;

            // Region and city-range count of the tile under the mouse, or 0 when the mouse is
            // outside the map.
            var bel = mapObjsRef.ContainsKey(mouseCoordinate) ? mapObjsRef[mouseCoordinate].belong : 0;
            var ci = mapObjsRef.ContainsKey(mouseCoordinate) ? mapObjsRef[mouseCoordinate].RangeInCity : 0;

            GUI.Label(new Rect(leftPosX, leftPosY, width, height), string.Format("鼠标位置：{0}， 所属区域：{1}, RangeInCity:{2}", mouseCoordinate, bel, ci));
            GUI.Label(new Rect(leftPosX + 350, leftPosY, width, height), string.Format("屏幕中心位置：{0}", centerCoordinate));

            leftPosY += height;
            GUI.Label(new Rect(leftPosX, leftPosY, width, height), string.Format("Z键：放置， X键：取消放置， C键：隐藏/显示, P键：列表显隐"));

            leftPosY += height;
            GUI.Label(new Rect(leftPosX, leftPosY, width, height), "选择定点目标位置，x:            y:");
            appointX = GUI.TextField(new Rect(leftPosX + 130, leftPosY, 40, 20), appointX);
            appointY = GUI.TextField(new Rect(leftPosX + 190, leftPosY, 40, 20), appointY);
            // 限制瓷片范围
            appointX = Mathf.Clamp(int.Parse(appointX), 0, map_Width - 1) + string.Empty;
            appointY = Mathf.Clamp(int.Parse(appointY), 0, map_Height - 1) + string.Empty;
            if (GUI.Button(new Rect(leftPosX + 250, leftPosY, 40, 20), "确定"))
            {
                // 指定位置
                camera.transform.position = GetArrayToScreenCoordinates(new Vector2(float.Parse(appointX), float.Parse(appointY)));
                turnStep = "0";
            }

            leftPosY += height;
            GUI.Label(new Rect(leftPosX, leftPosY, width, height), "选择随机数量，num : ");
            rangeNum = GUI.TextField(new Rect(leftPosX + 130, leftPosY, 40, 20), rangeNum);

            GUI.Label(new Rect(leftPosX + 180, leftPosY, width, height), "指定区域，Area : ");
            belong = GUI.TextField(new Rect(leftPosX + 290, leftPosY, 40, 20), belong);

            if (GUI.Button(new Rect(leftPosX + 340, leftPosY, 80, 20), "随机生成"))
            {
                // 在该范围随机放置点位
                RandomPlace(int.Parse(rangeNum));
            }
            if (GUI.Button(new Rect(leftPosX + 440, leftPosY, 80, 20), "跳转区域"))
            {
                // Jumps to a random tile of the typed region; text that does not parse becomes 0.
                int belongid = 0;
                int.TryParse(belong, out belongid);
                if (belongAreaDic.ContainsKey(belongid))
                {
                    var l = belongAreaDic[belongid];
                    camera.transform.position = GetArrayToScreenCoordinates(l[UnityEngine.Random.Range(0, l.Count)]);
                }
                else
                {
                    Debug.LogError("不存在区域ID为：" + belongid);
                }
            }

            leftPosY += height;
            GUI.Label(new Rect(leftPosX, leftPosY, 100, height), "跳转步速，step : ");
            turnStep = GUI.TextField(new Rect(leftPosX + 130, leftPosY, 40, 20), turnStep);

            GUI.Label(new Rect(leftPosX + 180, leftPosY, 100, height), "间隔，DeltaX : ");
            turnDeltaX = GUI.TextField(new Rect(leftPosX + 290, leftPosY, 40, 20), turnDeltaX);

            GUI.Label(new Rect(leftPosX + 340, leftPosY, 50, height), "DeltaY : ");
            turnDeltaY = GUI.TextField(new Rect(leftPosX + 400, leftPosY, 40, 20), turnDeltaY);

            // Steps one position backward or forward on the grid set by appointX, appointY and the
            // two deltas.
            if (GUI.Button(new Rect(leftPosX + 450, leftPosY, 30, 20), "左"))
            {
                TurnPos(false);
            }
            if (GUI.Button(new Rect(leftPosX + 490, leftPosY, 30, 20), "右"))
            {
                TurnPos(true);
            }

            leftPosY += height;
            if (GUI.Button(new Rect(leftPosX, leftPosY, 100, 20), "生成地图txt"))
            {
                MapScriptObjectToTxt();
            }

            if (GUI.Button(new Rect(leftPosX + 110, leftPosY, 100, 20), "生成资源点txt"))
            {
                SourceScriptObjectToTxt();
            }

            leftPosY += height;
            // Copies objects from the 200 by 200 block at the origin across the rest of the map.
            if (GUI.Button(new Rect(leftPosX, leftPosY, 100, 20), "覆盖"))
            {
                FillMap();
            }
            // Clears the danger areas and places the table's cities again.
            if (GUI.Button(new Rect(leftPosX + 110, leftPosY, 100, 20), "更新世界城市"))
            {
                RefreshWorldMapCity();
            }

            leftPosY += height;
            if (GUI.Button(new Rect(leftPosX, leftPosY, 40, 20), "隐藏"))
            {
                // Collapses the panel until its show button is pressed.
                isShow = false;
            }
        }

        #endregion GUI

    }
}
