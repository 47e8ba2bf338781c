/*
 * Holds one shop entry's widgets: name, count, icon, resource cost rows, build time, unlock text,
 * and guide, resource, time, unlock, buy and max objects.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class CityBuildGuiMonoBuildingShopGoods : _AALBasicUIWndMono
    {
        public Text goodName;
        public Text canBuyNum;
        public Image goodIcon;
        public List<GoodResourceItem> goodResourceItems;
        public Text buildTime;
        public Text unLockCondition;
        public GameObject guideGo;
        public GameObject resourceGo;
        public GameObject timeGo;
        public GameObject unlockGo;
        public GameObject buyBtn;
        public GameObject maxGo;
        /// <summary>
        /// [Serializable] lets Unity show and save each cost row's object, icon and count inside
        /// the goodResourceItems list.
        /// </summary>
        [Serializable]
        public class GoodResourceItem
        {
            public GameObject go;
            public Image resourceIcon;
            public Text resourceNum;
        }
    }

}
