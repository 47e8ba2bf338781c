/*
 * Holds plain data for the world map: a placed ground-map object and a player's summary.
 * GroundMapObjectRef can copy itself field by field with Clone and turn a MapObjectElement into a
 * localized display name. PlayerBaseInfo has fields only and no logic.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GroundMapObjectRef
    {
        public int id;
        /// <summary>
        /// 大地貼圖id
        /// </summary>
        public int sptMainId;
        /// <summary>
        /// 小地貼圖id
        /// </summary>
        public int sptSubId;
        public string name;
        /// <summary>
        /// 佔用格子
        /// </summary>
        public int occupy;
        /// <summary>
        /// 是否已被領取
        /// </summary>
        public bool isPlace;
        /// <summary>
        /// Category that GetObjectElementName turns into a display name.
        /// </summary>
        public MapObjectElement mapObjectElement;
        /// <summary>
        /// 在格子中間的偏移x
        /// </summary>
        public float offset_X;
        /// <summary>
        /// 在格子中間偏移y
        /// </summary>
        public float offset_Y;
        public RefData.EnumMapElement mapElement;

        public int level;//资源点等级

        public int gridID;

        public int relateId;//阵营或者部族id

        /// <summary>
        /// Returns null for null input; otherwise a new instance with each of the thirteen fields
        /// copied, where name and the enum values are assigned directly.
        /// </summary>
        static public GroundMapObjectRef Clone(GroundMapObjectRef _obj)
        {
            if (_obj == null)
                return null;
            GroundMapObjectRef obj = new GroundMapObjectRef();
            obj.id = _obj.id;
            obj.sptMainId = _obj.sptMainId;
            obj.sptSubId = _obj.sptSubId;
            obj.name = _obj.name;
            obj.occupy = _obj.occupy;
            obj.isPlace = _obj.isPlace;
            obj.mapObjectElement = _obj.mapObjectElement;
            obj.offset_X = _obj.offset_X;
            obj.offset_Y = _obj.offset_Y;
            obj.mapElement = _obj.mapElement;
            obj.level = _obj.level;
            obj.gridID = _obj.gridID;
            obj.relateId = _obj.relateId;
            return obj;
        }

        /// <summary>
        /// 根据类别获取描述
        /// </summary>
        /// <param name="_objectElement"></param>
        /// <returns></returns>
        static public string GetObjectElementName(MapObjectElement _objectElement)
        {
            // Stays empty for elements that have no language key, and is then returned as is.
            string eleName = string.Empty;
            // Only City, Farmland, Sawmill, Quarry, Smelters and GoldMine choose a key; Mountain,
            // Capital, Town, Village, None and unlisted values leave the name empty.
            switch (_objectElement)
            {
                case MapObjectElement.None:
                    break;
                case MapObjectElement.Mountain:
                    break;
                case MapObjectElement.City:
                    eleName = "BeInvestigateMailTerritory";
                    break;
                case MapObjectElement.Capital:
                    break;
                case MapObjectElement.Town:
                    break;
                case MapObjectElement.Village:
                    break;
                case MapObjectElement.Farmland:
                    eleName = "ResourceName_Farmland";
                    break;
                case MapObjectElement.Sawmill:
                    eleName = "ResourceName_Sawmill";
                    break;
                case MapObjectElement.Quarry:
                    eleName = "ResourceName_Quarry";
                    break;
                case MapObjectElement.Smelters:
                    eleName = "ResourceName_Smelters";
                    break;
                case MapObjectElement.GoldMine:
                    eleName = "ResourceName_GoldMine";
                    break;
                default:
                    break;
            }

            // The language lookup runs only when a key was chosen, e.g. Farmland picks
            // "ResourceName_Farmland" and returns that entry's localized text.
            if (!string.IsNullOrEmpty(eleName))
            {
                eleName = SLGLanguageSqlite.instance.getLanguage(eleName);
            }
            return eleName;
        }
    }

    /// <summary>
    /// Player summary used on the world map: id, name, level, VIP level, icon, power, guild id,
    /// code and name, and military rank.
    /// </summary>
    public class PlayerBaseInfo
    {
        public long uid;
        public string name;
        public int level;
        public int vipLevel;
        public int icon;
        public long power;
        public long guildId;
        public string guildCode;
        public string guildName;
        public int militaryRank;
    }
}
