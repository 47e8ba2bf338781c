/*
 * Holds the Inspector references for the arena defence window. It shows one player's name, uid,
 * guild, level, head icon, power and forces, plus the halo slots, the instrument slot, two slots
 * named zhanxing and two rows of formation cells. Each cell is a GUIMonoArenaDefenseGridItem with
 * hero, level, type, camp, star and soldier fields. Nothing here fills the fields; other code must
 * set them.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoArenaDefense : _AALBasicUIWndMono
    {
        public GameObject closeBtn;

        [TransManually]
        public Text playerNameTxt;

        [TransManually]
        public Text uidTxt;

        [TransManually]
        public Text guildNameTxt;

        [TransManually]
        public Text levelTxt;

        [TransManually]
        public Image headIconImg;

        [TransManually]
        public Text powerTxt;

        [TransManually]
        public Text forcesTxt;

        /// <summary>
        /// The halo objects and halo images are two separate arrays, so any pairing by index
        /// depends on how they are assigned in the Inspector.
        /// </summary>
        [TransManually]
        public GameObject[] haleGoArray;

        [TransManually]
        public Image[] haloImgArray;

        /// <summary>
        /// A root object for the instrument section, apart from the icon, frame and name fields
        /// below.
        /// </summary>
        [TransManually]
        public GameObject instrumentRootGo;

        //神兵
        [TransManually]
        public Image instrumentIconImg;
        [TransManually]
        public Image instrumentFrameImg;
        [TransManually]
        public Text instrumentNameTxt;

        //战星1
        [TransManually]
        public Image zhanxingImg;
        [TransManually]
        public Text zhanxingNameTxt;

        //战星2
        [TransManually]
        public Image zhanxing2Img;
        [TransManually]
        public Text zhanxing2NameTxt;

        [TransManually]
        public GameObject zhanxing1Go;

        [TransManually]
        public GameObject zhanxing2Go;

        [TransManually]
        public GameObject instrumentGo;

        [TransManually]
        public GameObject zhanxingStaticGo;

        //前排格子
        [TransManually]
        public GUIMonoArenaDefenseGridItem[] frontRowHeroList;

        //后排格子
        [TransManually]
        public GUIMonoArenaDefenseGridItem[] backHeroList;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_ArenaDefense";
            }
        }
    }

    //站位上格子组件
    public class GUIMonoArenaDefenseGridItem : _AALBasicUIWndMono
    {
        [TransManually]
        public Text nameTxt;
        [TransManually]
        public Text soldiersNameTxt;           //Tips 兵种内容

        [TransManually]
        public Image headIconImg;
        [TransManually]
        public Image headFrameImg;

        [TransManually]
        public Text levelTxt;
        [TransManually]
        public Image typeImg;                //Tips 武将类型
        [TransManually]
        public Image campImg;                //Tips 武将阵营
        /// <summary>
        /// One image per star, so the number of stars that can be shown is the length of this
        /// array.
        /// </summary>
        [TransManually]
        public Image[] starsImgArray;

        [TransManually]
        public Image soldiersTypeImg;        //兵种类型(兵种)

        [TransManually]
        public Text soldiersNumTxt;          //兵种数量

        /// <summary>
        /// The parent object of the soldier fields, so the whole soldier block can be turned on or
        /// off at once.
        /// </summary>
        public GameObject soldiersGo;

        [TransManually]
        public Image soldiersFrameImg;
    }
}
