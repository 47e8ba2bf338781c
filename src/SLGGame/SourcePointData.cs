using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 寻找资源点
    /// </summary>
    [Serializable]
    public class GroundMapSourceRefObj : GarvaFen._IALBasicRefObj
    {
        /// <summary>
        /// 索引ID
        /// </summary>
        public long id;
        /// <summary>
        /// 地图资源类型
        /// </summary>
        public MapObjectElement mapResType;
        /// <summary>
        /// 等级
        /// </summary>
        public int level;
        /// <summary>
        /// 图片名字
        /// </summary>
        public string spriteName;
        /// <summary>
        /// 资源Icon
        /// </summary>
        public string icon;
        /// <summary>
        /// 偏移量X
        /// </summary>
        public float offset_X;
        /// <summary>
        /// 偏移量Y
        /// </summary>
        public float offset_Y;
        /// <summary>
        /// 资源类型
        /// </summary>
        public int resouceType;
        /// <summary>
        /// 获取速度
        /// </summary>
        public float speed;
        /// <summary>
        /// 资源描述
        /// </summary>
        public string des;
        /// <summary>
        /// 奖励Id
        /// </summary>
        public List<int> rewardId;

        public GroundMapSourceRefObj()
        {

        }

        public long _refId { get { return id; } }
    }

    /// <summary>
    /// 寻找点关系表
    /// </summary>
    public class SOGrandMapSourcePointRefSet : GarvaFen._TALSOBasicRefSet<GroundMapSourceRefObj>
    {

        /// <summary>
        /// SO资源路径 【所有的子类都统一】
        /// </summary>
        public static string assetPath
        {
            get { return @"refdata/game_refdata"; }
        }
        /// <summary>
        ///  SO资源名 【所有的子类都统一】
        /// </summary>
        public static string objName
        {
            get { return @"GrandMapResource"; }
        }

        public SOGrandMapSourcePointRefSet() : base() { }

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public static SOGrandMapSourcePointRefSet GetGrandMapRef()
        {
            SOGrandMapSourcePointRefSet soRef = null;
            // Loads from Resources under build_res/__DLExport on every call, with no caching here;
            // Unity returns null when the asset is absent.
            soRef = UnityEngine.Resources.Load<SOGrandMapSourcePointRefSet>("build_res/__DLExport/" + objName);
            return soRef;
        }
        /// <summary>
        /// 获取具体的一个条
        /// </summary>
        /// <param name="_element"></param>
        /// <param name="_level"></param>
        /// <returns></returns>
        public static GroundMapSourceRefObj GetGroundMapSourceRefObj(MapObjectElement _element, int _level)
        {
            // The asset must exist, because a null set makes this line throw before any search.
            List<GroundMapSourceRefObj> _groundMapSourceRefObjlist = GetGrandMapRef().refList;
            for (int i = 0; i < _groundMapSourceRefObjlist.Count; i++)
            {
                // This is a linear scan. When several rows share the same type and level, the
                // first one in list order wins.
                if (_groundMapSourceRefObjlist[i].mapResType == _element && _groundMapSourceRefObjlist[i].level == _level)
                {
                    return _groundMapSourceRefObjlist[i];
                }
            }
            // When nothing matches, an error is logged and null is returned, so callers must check
            // for null.
            UnityEngine.Debug.LogError("大地图表中子表SourcePoint 表找不到枚举" + _element + ", 等级：" + _level);
            return null;
        }
    }
}
