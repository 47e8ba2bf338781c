/*
 * Widget references for a preview window built from a GUIMonoSubHeroPreview panel and a detail
 * panel, with close, left, right and produce buttons and three camp backgrounds.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoHeroInfoPreviewNEW : _AALBasicUIWndMono
    {
        /// <summary>
        /// Same objName as GUIMonoHeroInfoPreview.
        /// </summary>
        public static string objName => "Win_HeroInfoPreview";
        public static string assetPath => "ui/ui_game";

        public GameObject btnClose;
        public GameObject btnLeft;
        public GameObject btnRight;
        public GameObject btnProduce;

        public GUIMonoSubHeroPreview monoHeroPreview;
        public GUIMonoSubHeroDetailInfo monoSubHeroDetailInfo;


        public GameObject goMythCampBg;
        public GameObject goFantasyCampBg;
        public GameObject goHistoryCampBg;
    }
}
