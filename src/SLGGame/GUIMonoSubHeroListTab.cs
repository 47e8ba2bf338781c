/*
 * Pairs a list tab's Toggle and red icon object with its HeroListTabType value, held in
 * tabBookmark.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroListTab : _AALBasicUIWndMono
    {
        //-- 该组件所属 ui 的属性
        public HeroListTabType tabBookmark;
        public Toggle togType;
        public GameObject goRedIcon;
    }
}
