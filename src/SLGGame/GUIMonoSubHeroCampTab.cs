/*
 * Pairs a camp tab's Toggle with the EnumActorCampType it stands for.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroCampTab : _AALBasicUIWndMono
    {
        //-- 该组件所属 ui 的属性
        public RefData.EnumActorCampType campType;
        public Toggle togType;
    }
}
