using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Main backpack window. It has top-level category toggles, each with its own second-level
    /// toggle group, plus the item grid and the details panel.
    /// </summary>
    public class GUIMonoBackpackView : _AALBasicUIWndMono
    {
        /// <summary>
        /// Static so it can be read without an instance. It is the same shared path as the other
        /// windows here.
        /// </summary>
        static public string assetPath
        {
            get { return "ui/ui_game"; }
        }

        /// <summary>
        /// Identifies this window's object under the shared assetPath.
        /// </summary>
        static public string objName
        {
            get { return "Win_Backpack"; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public Text title;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public GameObject btnClose;
        /// <summary>
        /// 不同类别的物品
        /// </summary>
        public ToggleGroup itemGroup;
        /// <summary>
        /// One second-level group per top-level category, alongside itemGroup. ShowGameObject and
        /// HideGameObject switch them.
        /// </summary>
        public ToggleGroup equipGroup;
        public ToggleGroup heroGroup;
        public ToggleGroup materialGroup;

        /// <summary>
        /// 几大类的一级标签
        /// </summary>
        public Toggle itemTog;
        /// <summary>
        ///  所有道具 
        /// </summary>
        public Toggle itemAllTog;
        /// <summary>
        ///  资源道具 
        /// </summary>
        public Toggle itemResourceTog;
        /// <summary>
        ///  buff道具 
        /// </summary>
        public Toggle itemBuffTog;
        /// <summary>
        ///  礼包宝箱 
        /// </summary>
        public Toggle itemBundleTog;
        /// <summary>
        ///  洗点加速 
        /// </summary>
        public Toggle itemSpeedUpTog;
        /// <summary>
        ///  其他道具 
        /// </summary>
        public Toggle itemOtherTog;
        /// <summary>
        ///  装备 
        /// </summary>
        public Toggle equipTog;
        /// <summary>
        ///  完整装备 
        /// </summary>
        public Toggle equipIntactTog;
        /// <summary>
        ///  装备碎片
        /// </summary>
        public Toggle equipFragmentTog;
        /// <summary>
        ///  宝物 
        /// </summary>
        public Toggle treasureTog;
        /// <summary>
        /// Top-level hero tab, followed by the hero sub-tabs.
        /// </summary>
        public Toggle HeroTog;
        public Toggle HeroCardTog;
        /// <summary>
        ///  武将卡牌碎片
        /// </summary>
        public Toggle HeroCardShardTog;
        /// <summary>
        ///  武将符文
        /// </summary>
        public Toggle HeroRuneTog;

        /// <summary>
        /// Top-level material tab and its single sub-tab.
        /// </summary>
        public Toggle materialTog;
        public Toggle materialAllTog;


        /// <summary>
        /// 装备的红点图标
        /// </summary>
        public GameObject goEquipRedIcon;
        /// <summary>
        /// 装备碎片的红点图标
        /// </summary>
        public GameObject goEquipFragmentRedIcon;
        /// <summary>
        /// 武将的红点图标
        /// </summary>
        public GameObject goCardRedIcon;
        /// <summary>
        /// 武将碎片的红点图标
        /// </summary>
        public GameObject goCardShardRedIcon;

        /// <summary>
        /// 物品列表
        /// </summary>
        public  GUIMonoBackpackGrid backpackGrid;
        /// <summary>
        /// 物品详情
        /// </summary>
        public GUIMonoBackpackItemDetails itemDetails;

        /// <summary>
        /// Activates the whole group object with all its toggles. A null group throws.
        /// </summary>
        public void ShowGameObject(ToggleGroup _ob)
        {
            _ob.gameObject.SetActive(true);
        }

        /// <summary>
        /// Hides the group and every toggle under it.
        /// </summary>
        public void HideGameObject(ToggleGroup _ob)
        {
            _ob.gameObject.SetActive(false);
        }

    }
}
