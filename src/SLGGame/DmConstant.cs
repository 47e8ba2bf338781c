/*
 * Holds game-wide settings in one static class: time and ratio conversion factors, building tags,
 * Unity colors and matching rich-text color tags, asset paths, item frame keys, and ids and limits
 * for the map, effects, tutorials and spying. Fields marked const are compiled into every caller,
 * so a change needs those callers rebuilt. The rest are public static fields read at run time,
 * which any code may reassign. Their initializers run once, in textual order, when the class is
 * first used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Entitas;

namespace SLGGame
{
    public static class DmConstant
    {
		public const float FLOAT_DEVIATION = 0.00001f;
		/// <summary>
		/// The week value is 7 * 86400, a day is 24 * 3600 and an hour is 60 * 60. So 90000 seconds
		/// divides into 1 day and 1 hour with nothing left over.
		/// </summary>
		public const int SECONDS_PERWEEK  = 604800;
		public const int SECONDS_PERDAY  = 86400;
		public const int SECONDS_PERHOUR = 3600;
		public const int SECONDS_PERMINUTE = 60;
        /// <summary>
        /// Each ratio comes as an int and a float. A stored 2500 divided by 10000, or multiplied by
        /// 0.0001, gives 0.25. The thousand pair works the same way, so 350 becomes 0.35.
        /// </summary>
        public const int TenThousandRate = 10000;
        public const float TenThousandRateFloat = 0.0001f;
        public const int ThousandRate = 1000;
        public const float ThousandRateFloat = 0.001f;
        public const int MillionRate = 1000000;

        /// <summary>
        /// 2.5 s * 1000 = 2500 ms, and DecimalToPer turns 0.35 into 35 as a percentage.
        /// </summary>
        public const float SecToMills = 1000.0f;
        public const int DecimalToPer = 100;
		public const string CityBuildingTagNone = "None";
		public const string CityBuildingTagNoFix = "NoFix";
		public const string CityBuildingTagTree1 = "Tree1";
		public const string CityBuildingTagTree2 = "Tree2";
		public const string CityBuildingTagTree3 = "Tree3";
		public const string CityBuildingTagStone = "Stone";
        public const string GUIGrayScaleMat = "Materials/GUIGrayScale";

        /// <summary>
        /// Color is a struct, so each field holds its own value; the three-argument constructor
        /// sets alpha to 1, the same as the explicit 1.0f on gray and green.
        /// </summary>
        public static Color DmColorGray = new Color (0.53f, 0.53f, 0.53f, 1.0f);
        public static Color DmColorWhite = new Color (1.0f, 1.0f, 1.0f);
        public static Color DmColorGreen = new Color (0.06f, 0.62f, 0.02f, 1.0f);
        public static Color DmColorBlue = new Color (0.09f, 0.47f, 0.95f);
        public static Color DmColorPurple = new Color (0.72f, 0.11f, 0.70f);
        public static Color DmColorRed = new Color (0.88f, 0.28f, 0.28f);
        public static Color DmColorOrange = new Color (0.96f, 0.45f, 0.04f);
        public static Color DmColorYellow = new Color (1.0f, 0.21f, 0.42f);
        public static Color DmColorPower = new Color (1.0f, 0.93f, 0.45f);

        public static Color DmColorResItemBase = new Color (0.388f, 0.353f, 0.282f);

        /// <summary>
        /// These are Unity rich-text opening tags in hex RGBA: DmColorStringRed + text + DmColorEnd
        /// yields &lt;color=#E14848FF&gt;text&lt;/color&gt;. DmColorStringCoordinate gives only six
        /// hex digits, which rich text treats as opaque.
        /// </summary>
        public static string DmColorStringGray = "<color=#878787FF>";
        public static string DmColorStringWhite = "<color=#FFFFFFFF>";
        public static string DmColorStringGreen = "<color=#109D06FF>";
        public static string DmColorStringBlue = "<color=#1678F2FF>";
        public static string DmColorStringPurple = "<color=#b81db3FF>";
        public static string DmColorStringRed = "<color=#E14848FF>";
        public static string DmColorStringYellow = "<color=#f6d001ff>";
        public static string DmColorStringOrange = "<color=#f4730bFF>";
        public static string DmColorStringCoordinate = "<color=#66CD00>";
        public static string DmColorStringChat = "<color=#1678F2FF>";
        public static string DmColorStringGuildeCity = "<color=#7fd4ffff>";
        public static string DmColorEnd = "</color>";

        /// <summary>
        /// The list is built from the colors declared above, which are set first because static
        /// initializers run in textual order. Color is a struct, so the list and
        /// DmMapPieceSelfColor hold copies, and reassigning DmColorRed or DmColorGreen later does
        /// not change them.
        /// </summary>
        public static List<Color> DmMapPieceColorList = new List<Color> (){DmColorRed, DmColorPurple, DmColorBlue, DmColorPower, DmColorOrange};
        public static Color DmMapPieceSelfColor = DmColorGreen;

        public static string RefdataPath = "internal/refdata/game_refdata";
        
        public static string WorldMapGroundAssetBundlePath = "external/worldmap/map_1000.unity3d";
        public static string CommonPrefabPath = "external/ui/prefab_1.unity3d";
        public static string ExternalUIAssetBundle = "external/ui/ui_game.unity3d";
        public static string MainCityMapAssetBundlePath = "external/scenes/asset_2_6";
        public static string MainCityMapPrefabName = "MainCityExternal";

        /// <summary>
        /// There are eight keys of the form "20000||900x0", stepping by 10 from 90000 to 90070. The
        /// shard set below keeps the same prefix, ends each key in 1 and stops at 90051, giving six
        /// entries.
        /// </summary>
        public static string[] itemFrameKeySet = {"20000||90000", "20000||90010", "20000||90020", "20000||90030",
            "20000||90040", "20000||90050", "20000||90060", "20000||90070"
        };

        public static string[] itemShardFrameKeySet = {"20000||90001", "20000||90011", "20000||90021", "20000||90031", "20000||90041", "20000||90051"};

        public static string ActorMatString = "actor/actor_";
        public static string ShaderString = "internal/common/shader";

        public static int MaxTeamNum = 4;
        public static int MaxPlaceNum = 6;
        public static int MaxStars = 7;
        public static List<Int64> InterludeBuff = new List<Int64>(){1};
        public static List<Int64> RemoveInterludeBuff = new List<Int64>(){2};
        public static int PrepareView = 25;
        public static int ShowView = 40;
        public static int CombatView = 35;
        public static int CanWalkDeltaHeight = 100;

        /// <summary>
        /// A 1000 by 1000 map has 1,000,000 cells, of which the 20 by 20 show window covers 400.
        /// </summary>
        public static int MapWidth = 1000;
        public static int MapHeight = 1000;
        public static int MapShowWidth = 20;
        public static int MapShowHeight = 20;
        public static int MapRefreshRadius = 15;
        public static int MapDataNum = 10;
        /// <summary>
        /// Ids come in main/sub pairs, and several effect pairs share main id 6000 and differ only
        /// in sub id.
        /// </summary>
        public static int MapPrefabSptMainId = 1000;
        public static int MapPrefabSptSubId = 5555;
        public static int MapPrefabSptDecMainId = 1000;
        public static int MapPrefabSptDecSubId = 55555;
        public static int CloudSfxMainId = 6000;
        public static int CloudSfxSubId = 1015;
        public static int MapDangerRange = 8;
        public static float MiniMapMaxScale = 1.8f;
        public static float MiniMapMinScale = 0.6f;
        public static float MiniMapLongScale = 0.9f;
        public static float MiniMapMiddleScale = 1.5f;
        public static List<int> WorldCityMainList = new List<int> {26, 25, 27, 17, 34};
        public static int SpiedEyeMainId = 6000;
        public static int SpiedEyeSubId = 1027;
        public static int CityFireMainId = 6000;
        public static int CityFireSubId = 1042;
        public static int WorldCityShieldMainId = 6000;
        public static int WorldCityShieldSubId = 98;
        public static int WorldCityFireworksMainId = 6000;
        public static int WorldCityFireworksSubId = 1058;
        public static int PointInfoMainId = 10;
        public static int PointInfoSubId = 10;
        public static int ExpStive = 25;
        public static int BasicReelId = 58;
        public static int SeniorReelId = 59;
        public static int BasicAltarReelId = 65;
        public static int SeniorAltarReelId = 66;

        public static int RankSystemCount = 100;
        public static int ArenaRankSystemCount = 50;

        public static int TutorialMapWidth = 20;
        public static int TutorialMapHeight = 20;
        public static int OptionTutorialMainId = 6000;
        public static int OptionTutorialSubId = 1023;
        public static int GuideTaskMainId = 6000;
        public static int GuideTaskSubId = 1039;
        public static Int64 Head_Tutorial_Id = 10;
        public static Int64 First_Tutorial_Id = 30;
        public static float Camera_Move_Speed = 15.0f;
        public static int ForceTutorialEndId = 180;

        public static int CityDefendingTroopsId = -999;

        public static int MaxSpiedOnMailNum = 10;
        public static int SpyHideImageMainID = 40000;
        public static int SpyHideImageSubID = 101;

        public static string StrSeparator = "@@@@@";
        public static string StrReportSign = "*&^%$#@!~";
    }
}
