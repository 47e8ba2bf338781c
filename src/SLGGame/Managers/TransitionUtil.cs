/*
 * Turns game data into display values: it wraps text in colour tags by item or hero quality, adds
 * signs and guild codes, builds table keys as id * 100 + level, finds a soldier kind's units and
 * the highest one whose required science is researched, and maps world points to screen or UI
 * positions. Every method is static and keeps no state. The soldier and star lookups read
 * ActorTable, SoliderDocTable, HeroStarTable and the ScienceModel singleton on every call, so
 * results follow the current tables and research levels.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 数据到显示的换算：品质颜色、带公会缩写的名字、各种配置 id 的拼法（id * 100 + 等级）、士兵的解锁与最高级兵种、
    /// 场景坐标到界面坐标。
    /// </summary>
    public static partial class TransitionUtil
    {
        #region 品质颜色
        /// <summary>
        /// 道具品质的颜色
        /// </summary>
        public static string GetQualityString(EnumQuality _quality, string _str)
        {
            // Only purple, orange, red and gold get a colour tag; any other quality returns the
            // text unchanged. Gold uses the yellow colour string.
            switch (_quality)
            {
                // Each tagged result is the opening colour string, the text, then the shared
                // closing tag, so the text must not carry an unclosed tag of its own.
                case EnumQuality.purple: return StringUtil.StringBuild(DmConstant.DmColorStringPurple, _str, DmConstant.DmColorEnd);
                case EnumQuality.orange: return StringUtil.StringBuild(DmConstant.DmColorStringOrange, _str, DmConstant.DmColorEnd);
                case EnumQuality.red: return StringUtil.StringBuild(DmConstant.DmColorStringRed, _str, DmConstant.DmColorEnd);
                case EnumQuality.gold: return StringUtil.StringBuild(DmConstant.DmColorStringYellow, _str, DmConstant.DmColorEnd);
                default: return _str;
            }
        }

        /// <summary>
        /// 英雄品质的颜色
        /// </summary>
        public static string GetHeroQualityString(EnumHeroQuality _quality, string _str)
        {
            // Unlike item quality, hero quality also colours green and blue.
            switch (_quality)
            {
                case EnumHeroQuality.green: return StringUtil.StringBuild(DmConstant.DmColorStringGreen, _str, DmConstant.DmColorEnd);
                case EnumHeroQuality.blue: return StringUtil.StringBuild(DmConstant.DmColorStringBlue, _str, DmConstant.DmColorEnd);
                case EnumHeroQuality.purple: return StringUtil.StringBuild(DmConstant.DmColorStringPurple, _str, DmConstant.DmColorEnd);
                case EnumHeroQuality.orange: return StringUtil.StringBuild(DmConstant.DmColorStringOrange, _str, DmConstant.DmColorEnd);
                case EnumHeroQuality.red: return StringUtil.StringBuild(DmConstant.DmColorStringRed, _str, DmConstant.DmColorEnd);
                case EnumHeroQuality.gold: return StringUtil.StringBuild(DmConstant.DmColorStringYellow, _str, DmConstant.DmColorEnd);
                default: return _str;
            }
        }

        /// <summary>
        /// 英雄（角色配置 id）品质的颜色
        /// </summary>
        public static string GetQualityString(int _actorId, string _str)
        {
            // The actor's HeroQuality comes from ActorTable, so _actorId must be an actor key for
            // the lookup to give a quality.
            return GetHeroQualityString(ActorTable.ActorsByKey(_actorId).HeroQuality, _str);
        }

        /// <summary>
        /// 数值带正负号（正数前加 "+"）
        /// </summary>
        public static string GetVauleSignString(float _value)
        {
            // Only values above zero get a "+": 5 gives "+5", 0 gives "0", and -3 keeps its own
            // "-" from ToString.
            return _value > 0 ? StringUtil.StringBuild("+", _value) : _value.ToString();
        }
        #endregion

        #region 名字
        /// <summary>
        /// "[缩写] 名字"；没有公会缩写时只有名字
        /// </summary>
        public static string GetNameWithGuildCode(string _guildCode, string _name)
        {
            // A null or empty code gives the bare name; with code "AB" and name "Lee" the result
            // is "[AB] Lee".
            if (string.IsNullOrEmpty(_guildCode))
                return _name;
            return StringUtil.StringBuild("[", _guildCode, "] ", _name);
        }
        #endregion

        #region 配置 id
        /// <summary>英雄星级配置 id</summary>
        public static int GetHeroStarID(int _heroId, int _starLevel)
        {
            // Hero 12 at star 3 gives key 1203. Star levels must stay below 100, or the key runs
            // into the next hero's range.
            return _heroId * 100 + _starLevel;
        }

        /// <summary>
        /// 英雄配置中最高的星级
        /// </summary>
        public static int GetMaxHeroStarLv(int _heroId)
        {
            // Counts star levels from 1 upward and stops at the first one missing from
            // HeroStarTable. If keys 1201, 1202 and 1203 exist but 1204 does not, the result is 3.
            int _t_star = 0;
            while (HeroStarTable.ContainsKey(GetHeroStarID(_heroId, _t_star + 1)))
                _t_star++;
            // The result is 0 when star 1 is missing, and a gap in the levels hides every level
            // above it.
            return _t_star;
        }

        /// <summary>公会城市科技（城市 buff）某一级的配置 id</summary>
        public static int GetScienceSkillID(int _id, int _level)
        {
            // Same id * 100 + level rule as hero stars: science 5 at level 7 gives 507.
            return _id * 100 + _level;
        }

        /// <summary>世界城市某类型某一级的配置 id</summary>
        public static int GetGrandMapCityLevelInfoID(EnumCityType _cityType, int _level)
        {
            // The enum's integer value is the prefix, so city type 2 at level 4 gives 204.
            return (int)_cityType * 100 + _level;
        }
        #endregion

        #region 士兵
        /// <summary>
        /// 某兵种的全部士兵（角色配置 id），按 id 从低级到高级
        /// </summary>
        public static void GetHeroArmyKindtypeSoliderID(EnumArmyKindType _kind, ref List<int> _list)
        {
            // A null list is replaced by a new one, so the caller gets a usable list back through
            // ref. An existing list is reused and emptied.
            if (_list == null)
                _list = new List<int>();
            _list.Clear();
            for (int i = 0; i < SoliderDocTable.Count; i++)
            {
                // Every soldier document is kept whose actor entry has the requested ArmyKindtype.
                int _t_id = SoliderDocTable.SoliderDocs(i).Id;
                if (ActorTable.ActorsByKey(_t_id).ArmyKindtype == _kind)
                    _list.Add(_t_id);
            }
            // Sorting by id gives the order low to high tier that GetTopSolider relies on when it
            // walks from the end.
            _list.Sort();
        }

        /// <summary>
        /// 士兵是否还未解锁：需要的科技还没有研究
        /// </summary>
        public static bool SoliderIsLock(int _soliderId)
        {
            int _t_require = SoliderDocTable.SoliderDocsByKey(_soliderId).RequireId;
            // A RequireId of 0 means no science is needed, so the soldier is always unlocked.
            if (_t_require == 0)
                return false;
            // The soldier stays locked while the required science item has level 0 or less,
            // meaning it has not been researched yet.
            return Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(_t_require).Level <= 0;
        }

        /// <summary>
        /// 某兵种已解锁的最高级士兵（没有时为 0）
        /// </summary>
        public static int GetTopSolider(EnumArmyKindType _kind)
        {
            // Passing null lets GetHeroArmyKindtypeSoliderID create the list.
            List<int> _t_list = null;
            GetHeroArmyKindtypeSoliderID(_kind, ref _t_list);
            // Walks from the highest id down and returns the first unlocked soldier, which is the
            // highest unlocked tier.
            for (int i = _t_list.Count - 1; i >= 0; i--)
            {
                if (!SoliderIsLock(_t_list[i]))
                    return _t_list[i];
            }
            // Reached when the kind has no soldiers or all of them are locked.
            return 0;
        }
        #endregion

        #region 坐标
        /// <summary>
        /// 场景中的点在屏幕上的位置；_isMainCamera 时用场景镜头，否则用界面镜头
        /// </summary>
        public static Vector3 GetScreenPoint(Vector3 _worldPos, bool _isMainCamera)
        {
            // When _isMainCamera is true the code uses WCGCameraController's controlCamera;
            // otherwise it uses Camera.main.
            Camera _t_camera = _isMainCamera ? WCGCameraController.instance.controlCamera : Camera.main;
            // A missing camera gives Vector3.zero instead of throwing.
            return _t_camera == null ? Vector3.zero : _t_camera.WorldToScreenPoint(_worldPos);
        }

        /// <summary>
        /// 场景（_tdCamera 看到的）中的点换成界面（_uiCamera）中同一屏幕位置的点；界面没有镜头（覆盖屏幕的画布）时就是屏幕上的点
        /// </summary>
        public static Vector3 TdPositionToUiPosition(Vector3 _tdPos, Camera _tdCamera, Camera _uiCamera)
        {
            // The result holds pixel x and y, with z as the distance in front of _tdCamera.
            Vector3 _t_screen = _tdCamera.WorldToScreenPoint(_tdPos);
            // Depth is dropped so that only the pixel position carries over into the UI camera.
            _t_screen.z = 0f;
            // A null _uiCamera stands for a screen-space overlay canvas, where pixel coordinates
            // are already UI positions.
            return null == _uiCamera ? _t_screen : _uiCamera.ScreenToWorldPoint(_t_screen);
        }
        #endregion
    }
}
