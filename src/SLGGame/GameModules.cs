/*
 * Declares Unity view components for the monthly card, payment switch, recharge gift bag, trigger
 * gift bag, building recycle and selection windows. Most of these classes only hold serialized
 * references to buttons, texts, images, toggles and grids. Windows that declare static assetPath
 * and objName return constant strings. Grid classes name their item type through the generic
 * argument of _TALUGUIMonoGridWnd. Two classes have behavior: RollBackButtonTrigger replays a
 * click on its own object through ALUGUIEventTriggerListener. ScreenClickActionProcessor runs a
 * callback when a short click lands outside its object.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// Scene references for the monthly card window. The hero card and the king card each get a
    /// parallel block of fields, followed by a hero-selection area. The class adds no logic beyond
    /// what _AALBasicUIWndMono provides.
    /// </summary>
    public class GuiMonoMonthlyCard : _AALBasicUIWndMono
    {
        /// <summary>
        /// The constructor has no body. Its XLuaHotfix attribute lets XLua replace construction
        /// with Lua code. The same attribute sits on the constructor of every class below except
        /// ScreenClickActionProcessor.
        /// </summary>
        [XLuaHotfix]
        public GuiMonoMonthlyCard()
        {
        }

        /// <summary>
        /// Both static getters return constants. Every window here that declares them returns the
        /// same ui/ui_game path and differs only in objName.
        /// </summary>
        public static string assetPath
        {
            // The XLuaHotfix attribute on a getter lets a Lua patch change the returned string
            // without a rebuild.
            [XLuaHotfix]

            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            [XLuaHotfix]

            get { return "Win_MonthlyCard"; }
        }

        /// <summary>
        /// Unity serializes these public fields and they are assigned in the inspector. Nothing in
        /// this file sets them, so an unassigned one stays null. Renaming a field drops its
        /// inspector link.
        /// </summary>
        public GameObject closeBtn;
        public UnityEngine.UI.Text heroMonthlyCardDiamondNumTxt;
        public UnityEngine.UI.Text heroMonthlyCardBuyTxt;
        public UnityEngine.UI.Text heroMonthlyCardRewardCountTxt;
        public UnityEngine.UI.Text heroMonthlyCardRewardCountDesTxt;
        public GameObject heroMonthlyCardGiftBtn;
        public GameObject heroMonthlyCardBuyBtn;
        public GameObject heroMonthlyCardRewardBtn;
        public GameObject heroMonthlyCardGetGo;
        public GameObject heroMonthlyCardTipGo;
        public GameObject heroMonthlyCardTipCloseBtn;
        /// <summary>
        /// The tip list reuses GuiMonoRechargeGiftBagDetailsGrid, the same grid type used for gift
        /// bag contents, month card rewards and trigger gift bag rewards below.
        /// </summary>
        public GuiMonoRechargeGiftBagDetailsGrid heroMonthlyCardTipGrid;

        /// <summary>
        /// The king-card fields mirror the hero-card fields name for name.
        /// </summary>
        public UnityEngine.UI.Text kingMonthlyCardDiamondNumTxt;
        public UnityEngine.UI.Text kingMonthlyCardBuyTxt;
        public UnityEngine.UI.Text kingMonthlyCardRewardCountTxt;
        public UnityEngine.UI.Text kingMonthlyCardRewardCountDesTxt;
        public GameObject kingMonthlyCardGiftBtn;
        public GameObject kingMonthlyCardBuyBtn;
        public GameObject kingMonthlyCardRewardBtn;
        public GameObject kingMonthlyCardGetGo;
        public GameObject kingMonthlyCardTipGo;
        public GameObject kingMonthlyCardTipCloseBtn;
        public GuiMonoRechargeGiftBagDetailsGrid kingMonthlyCardTipGrid;

        /// <summary>
        /// This hero-selection block is repeated unchanged in GuiMonoSubMonthCard, so a layout
        /// change may need both classes updated.
        /// </summary>
        public UnityEngine.UI.Image heroCardIconImg;
        public UnityEngine.UI.Image heroCardFrameImg;
        public UnityEngine.UI.Text heroCardNameTxt;
        public GameObject heroCardBtn;
        public GameObject heroCardNullGo;
        public GameObject selectHeroGo;
        public GameObject selectHeroBtn;
        public GUIMonoMonthlyCardHeroSelectGrid heroSelectGrid;
    }
    /// <summary>
    /// The generic argument ties this grid to GUIMonoMonthlyCardHeroSelectGridItem, the only item
    /// type it can hold.
    /// </summary>
    public class GUIMonoMonthlyCardHeroSelectGrid : _TALUGUIMonoGridWnd<GUIMonoMonthlyCardHeroSelectGridItem>
    {
        [XLuaHotfix]
        public GUIMonoMonthlyCardHeroSelectGrid()
        {
        }

        /// <summary>
        /// An extra object on the grid itself, separate from the per-item fields.
        /// </summary>
        public GameObject selectGo;
    }

    public class GUIMonoMonthlyCardHeroSelectGridItem : _TALUGUIMonoGridItem
    {
        [XLuaHotfix]
        public GUIMonoMonthlyCardHeroSelectGridItem()
        {
        }

        /// <summary>
        /// Each selectable hero row shows an icon, a quality image and a background image.
        /// </summary>
        public UnityEngine.UI.Image iconImg;
        public UnityEngine.UI.Image qualityImg;
        public UnityEngine.UI.Image bgImg;
    }
    /// <summary>
    /// A small window with two payment-choice buttons and a close button.
    /// </summary>
    public class GuiMonoPaymentSwitch : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoPaymentSwitch()
        {
        }

        public static string assetPath
        {
            [XLuaHotfix]

            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            [XLuaHotfix]

            get { return "Win_PaymentSwitch"; }
        }

        public GameObject alipayBtn;
        public GameObject weChatBtn;
        public GameObject closeBtn;
    }
    /// <summary>
    /// Lists gift bags as GuiMonoRechargeGiftGridItem rows in one grid. clickGo sits alongside the
    /// close button.
    /// </summary>
    public class GuiMonoRechargeGift : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoRechargeGift()
        {
        }

        public static string assetPath
        {
            [XLuaHotfix]
            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            [XLuaHotfix]
            get { return "Win_RechargeGiftBag"; }
        }

        public GuiMonoRechargeGiftGrid grid;
        public GameObject closeBtn;
        public GameObject clickGo;
    }
    /// <summary>
    /// The detail view of one gift bag: its texts, buy button, background image and a grid of
    /// contained items.
    /// </summary>
    public class GuiMonoRechargeGiftBagDetails : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftBagDetails()
        {
        }

        public static string assetPath
        {
            [XLuaHotfix]

            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            [XLuaHotfix]

            get { return "Win_RechargeGiftBagDetails"; }
        }

        public GameObject closeBtn;
        public GameObject buyBtn;
        public UnityEngine.UI.Text nameTxt;
        public UnityEngine.UI.Text timeTxt;
        public UnityEngine.UI.Text desTxt;
        public UnityEngine.UI.Text diamondNumTxt;
        public UnityEngine.UI.Text priceTxt;
        public GuiMonoRechargeGiftBagDetailsGrid grid;
        public UnityEngine.UI.Image bgImg;
    }
    /// <summary>
    /// The contents grid, whose rows each wrap a single GUIMonoBackpackItem.
    /// </summary>
    public class GuiMonoRechargeGiftBagDetailsGrid : _TALUGUIMonoGridWnd<GuiMonoRechargeGiftBagDetailsGridItem>
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftBagDetailsGrid()
        {
        }
    }

    public class GuiMonoRechargeGiftBagDetailsGridItem : _TALUGUIMonoGridItem
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftBagDetailsGridItem()
        {
        }

        public GUIMonoBackpackItem item;
    }
    /// <summary>
    /// A tabbed container that switches among six sub-windows.
    /// </summary>
    public class GuiMonoRechargeGiftBagList : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftBagList()
        {
        }

        /// <summary>
        /// Unlike most windows here, these getters have no XLuaHotfix attribute, so Lua cannot
        /// patch them.
        /// </summary>
        public static string assetPath
        {
            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_RechargeGiftBagList"; }
        }

        /// <summary>
        /// Nothing in the class links a toggle to a sub-window. The two groups are declared in
        /// different orders, so their position cannot be used to pair them.
        /// </summary>
        public GameObject closeBtn;
        public GameObject redIconGo;
        public UnityEngine.UI.Toggle firstPayTog;
        public UnityEngine.UI.Toggle limitTimeSaleTog;
        public UnityEngine.UI.Toggle monthCardTog;
        public UnityEngine.UI.Toggle weekGiftTog;
        public UnityEngine.UI.Toggle monthGiftTog;
        public UnityEngine.UI.Toggle diamondGiftTog;
        public GuiMonoSubFirstPay firstPayWnd;
        public GuiMonoSubRechargeGift rechargeGiftWnd;
        /// <summary>
        /// The field name is spelled monthCardWdn; renaming it would break the serialized link.
        /// </summary>
        public GuiMonoSubMonthCard monthCardWdn;
        public GuiMonoSubDiamondGift diamondGiftWnd;
        public GuiMonoSubMonthGift monthGiftWnd;
        public GuiMonoSubWeekGift weekGiftWnd;
    }

    /// <summary>
    /// Derives from the window base yet is used as an array element, in GuiMonoRechargeGiftGridItem
    /// and GuiMonoSubDiamondGift. Each element holds one diamond bag's texts, reward item and buy
    /// button.
    /// </summary>
    public class GuiMonoRechargeGiftDiamonItem : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftDiamonItem()
        {
        }

        public UnityEngine.UI.Text bagDiamondNumTxt;
        public GUIMonoBackpackItem bagRewardItem;
        public UnityEngine.UI.Text bagPriceTxt;
        public GameObject bagBuyBtn;
    }
    /// <summary>
    /// A grid whose rows are GuiMonoRechargeGiftGridItem.
    /// </summary>
    public class GuiMonoRechargeGiftGrid : _TALUGUIMonoGridWnd<GuiMonoRechargeGiftGridItem>
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftGrid()
        {
        }
    }
    /// <summary>
    /// One row in the gift bag list. It carries left and right info and tip objects, sale and
    /// discount visuals, a reward array and a nested diamond-bag section, all within a single item.
    /// </summary>
    public class GuiMonoRechargeGiftGridItem : _TALUGUIMonoGridItem
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftGridItem()
        {
        }

        public GameObject giftBagGo;
        public UnityEngine.UI.Image bgImg;
        public GameObject rightInfoGo;
        public GameObject rightTipsGo;
        public GameObject leftInfoGo;
        public GameObject leftTipsGo;
        public GameObject infoGo;
        public GameObject tipsGo;
        public UnityEngine.UI.Text tipsTxt;
        public UnityEngine.UI.Text tagTxt;
        public UnityEngine.UI.Text nameTxt;
        public UnityEngine.UI.Text timeTxt;
        public UnityEngine.UI.Text diamondNumTxt;
        /// <summary>
        /// The array lengths come from the inspector; code reading rewardItems or diamondItemList
        /// should use .Length rather than assume a count.
        /// </summary>
        public GUIMonoBackpackItem[] rewardItems;
        public GameObject buyBtn;
        public UnityEngine.UI.Text priceTxt;
        public GameObject detailsBtn;
        public UnityEngine.UI.Text saleTxt;
        public UnityEngine.UI.Image saleImg;
        public UnityEngine.UI.Image leftDiscountImg;
        public UnityEngine.UI.Image rightDiscountImg;
        public GameObject discountGo;
        public UnityEngine.UI.Text discountTxt;
        public GameObject diamondBagGo;
        public GuiMonoRechargeGiftDiamonItem[] diamondItemList;
    }

    /// <summary>
    /// Derives directly from MonoBehaviour, not from the window base. It holds an item with its
    /// name and count texts.
    /// </summary>
    public class GuiMonoRechargeGiftRewardItem : MonoBehaviour
    {
        [XLuaHotfix]
        public GuiMonoRechargeGiftRewardItem()
        {
        }

        public GUIMonoBackpackItem item;
        public UnityEngine.UI.Text nameTxt;
        public UnityEngine.UI.Text numTxt;
    }

    /// <summary>
    /// The diamond tab of the tabbed container: a fixed array of diamond bag entries rather than a
    /// grid.
    /// </summary>
    public class GuiMonoSubDiamondGift : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoSubDiamondGift()
        {
        }

        public GuiMonoRechargeGiftDiamonItem[] diamondItemList;
    }

    /// <summary>
    /// The first-pay tab: a go-to button and an inspector-sized array of reward items.
    /// </summary>
    public class GuiMonoSubFirstPay : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoSubFirstPay()
        {
        }

        public GameObject gotoBtn;
        public GUIMonoBackpackItem[] rewards;
    }

    /// <summary>
    /// The month card tab, reusing the hero and king card layout in a different shape.
    /// </summary>
    public class GuiMonoSubMonthCard : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoSubMonthCard()
        {
        }

        /// <summary>
        /// Each card has paired roots named for the not-bought and bought states. Each card also
        /// has two reward grids of the same details-grid type.
        /// </summary>
        public GameObject heroMonthCardNotBuyGo;
        public GameObject heroMonthCardHaveBuyGo;
        public GuiMonoRechargeGiftBagDetailsGrid heroMonthCardRewardGrid;
        public UnityEngine.UI.Text heroMonthCardPriceTxt;
        public UnityEngine.UI.Text heroMonthCardFirstBuyPriceTxt;
        public GameObject heroMonthCardBuyBtn;
        public GuiMonoRechargeGiftBagDetailsGrid heroMonthCardRewardGrid2;
        public UnityEngine.UI.Text heroMonthCardRewardCount;
        public GameObject heroMonthCardGetDailyRewardBtn;

        public GameObject kingMonthCardNotBuyGo;
        public GameObject kingMonthCardHaveBuyGo;
        public GuiMonoRechargeGiftBagDetailsGrid kingMonthCardRewardGrid;
        public UnityEngine.UI.Text kingMonthCardPriceTxt;
        public UnityEngine.UI.Text kingMonthCardFirstBuyPriceTxt;
        public GameObject kingMonthCardBuyBtn;
        public GuiMonoRechargeGiftBagDetailsGrid kingMonthCardRewardGrid2;
        public UnityEngine.UI.Text kingMonthCardRewardCount;
        public GameObject kingMonthCardGetDailyRewardBtn;
       
        /// <summary>
        /// The same hero-selection fields as in GuiMonoMonthlyCard.
        /// </summary>
        public UnityEngine.UI.Image heroCardIconImg;
        public UnityEngine.UI.Image heroCardFrameImg;
        public UnityEngine.UI.Text heroCardNameTxt;
        public GameObject heroCardBtn;
        public GameObject heroCardNullGo;
        public GameObject selectHeroGo;
        public GameObject selectHeroBtn;
        public GUIMonoMonthlyCardHeroSelectGrid heroSelectGrid;
    }

    /// <summary>
    /// The month, week and recharge gift tabs share GuiMonoSubRechargeGiftGrid. nullGo sits beside
    /// each grid, with names suggesting an empty-list placeholder.
    /// </summary>
    public class GuiMonoSubMonthGift : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoSubMonthGift()
        {
        }

        public GuiMonoSubRechargeGiftGrid giftGrid;
        public GameObject nullGo;
    }

    /// <summary>
    /// Adds a daily reward block (a root, a button and a received marker) on top of the shared grid
    /// layout.
    /// </summary>
    public class GuiMonoSubRechargeGift : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoSubRechargeGift()
        {
        }

        public GameObject dayRewardGo;
        public GameObject dayRewardBtn;
        public GameObject dayRewardGetGo;
        public GuiMonoSubRechargeGiftGrid giftGrid;
        public GameObject nullGo;
    }

    /// <summary>
    /// A grid of GuiMonoSubRechargeGiftGridItem, shared by three sub-windows.
    /// </summary>
    public class GuiMonoSubRechargeGiftGrid : _TALUGUIMonoGridWnd<GuiMonoSubRechargeGiftGridItem>
    {
        [XLuaHotfix]
        public GuiMonoSubRechargeGiftGrid()
        {
        }
    }
    public class GuiMonoSubRechargeGiftGridItem : _TALUGUIMonoGridItem
    {
        [XLuaHotfix]
        public GuiMonoSubRechargeGiftGridItem()
        {
        }

        public UnityEngine.UI.Text nameTxt;
        public UnityEngine.UI.Text timeTxt;
        public UnityEngine.UI.Text diamondNumTxt;
        public UnityEngine.UI.Text desTxt;
        public UnityEngine.UI.Text discountTxt;
        public UnityEngine.UI.Text priceTxt;
        public GameObject buyBtn;
        public GameObject discountGo;
        /// <summary>
        /// Each row nests its own details grid for the rewards it lists.
        /// </summary>
        public GuiMonoRechargeGiftBagDetailsGrid rewardGrid;
        public UnityEngine.UI.Image topBgImg;
    }

    public class GuiMonoSubWeekGift : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoSubWeekGift()
        {
        }

        public GuiMonoSubRechargeGiftGrid giftGrid;
        public GameObject nullGo;
    }

    /// <summary>
    /// Trigger gift bag window with a one-reward layout and a two-reward layout. Each layout has
    /// its own grids and buy buttons.
    /// </summary>
    public class GuiMonoTriggerGiftBag : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoTriggerGiftBag()
        {
        }

        public static string assetPath
        {
            [XLuaHotfix]

            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            [XLuaHotfix]

            get { return "Win_TriggerGiftBag"; }
        }

        public GameObject closeBtn;
        public UnityEngine.UI.Text nameTxt;
        public UnityEngine.UI.Text timeTxt;
        public UnityEngine.UI.Text desTxt;
        public GameObject oneRewardGo;
        public GameObject twoRewardGo;
        public GuiMonoRechargeGiftBagDetailsGrid oneRewardItemGrid;
        public GuiMonoRechargeGiftBagDetailsGrid twoRewardItemGrid1;
        public GuiMonoRechargeGiftBagDetailsGrid twoRewardItemGrid2;
        public GameObject oneRewardBuyBtn;
        public GameObject twoRewardBuyBtn1;
        public GameObject twoRewardBuyBtn2;
        /// <summary>
        /// togPrefab is a GuiMonoTriggerGiftBagTog template, and togRootGo is a separate object
        /// next to it.
        /// </summary>
        public GameObject togRootGo;
        public GuiMonoTriggerGiftBagTog togPrefab;
        public UnityEngine.UI.Text twoRewardPriceTxt;
        public UnityEngine.UI.Text twoRewardBtnStageTxt;
        public UnityEngine.UI.Image bgImg;
    }

    /// <summary>
    /// One tab entry: a label and a Unity Toggle.
    /// </summary>
    public class GuiMonoTriggerGiftBagTog : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GuiMonoTriggerGiftBagTog()
        {
        }

        public UnityEngine.UI.Text nameTxt;

        public UnityEngine.UI.Toggle tog;
    }
    /// <summary>
    /// The building recycle window. Toggles cover hero decomposition, hero rebirth, equipment
    /// decomposition and treasure, with separate recycle and rebirth roots.
    /// </summary>
    public class GUIMonoBuildingRecycle : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GUIMonoBuildingRecycle()
        {
        }
        public static string assetPath
        {
            [XLuaHotfix]
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            [XLuaHotfix]
            get { return "Win_BuildingRecycle"; }
        }

        public GameObject btnClose;

        public UnityEngine.UI.Text txtSelectTips;
        public UnityEngine.UI.Text txtDecompositionTips;
        public UnityEngine.UI.Text txtReturnTips;
        public GameObject goRecycle;
        public GameObject goReBorn;
        public UnityEngine.UI.Toggle togHeroDec;
        public UnityEngine.UI.Toggle togHeroRebirth;
        public UnityEngine.UI.Toggle togEqiupDec;
        public UnityEngine.UI.Toggle togTreasure;
        public GameObject btnAutoSelect;
        public GameObject btnDecompose;
        public GameObject btnReborn;
        public GameObject goReBornCost;
        public UnityEngine.UI.Text txtRebornCost;
        /// <summary>
        /// Slot count follows the inspector-filled list; an unfilled list is null or empty, not a
        /// fixed size.
        /// </summary>
        public List<GUIMonoSubGeneralItemSlot> monoItemList;

        public GUIMonoItemReceiveGrid itemReceiveGrid;

        /// <summary>
        /// Hero slot, preview and preview close button form one group, and the hero selection
        /// sub-window is held separately.
        /// </summary>
        public GUIMonoSubHeroItemSlot monoHeroSlot;
        public GUIMonoSubHeroPreview monoHeroPreview;
        public GameObject btnCloseHeroPre;

        public GUIMonoSubHeroSelect monoSubHeroSelect;
    }

    /// <summary>
    /// A generic selection window with a title, auto-select and confirm buttons, and one grid.
    /// </summary>
    public class GUIMonoSelect : _AALBasicUIWndMono
    {
        [XLuaHotfix]
        public GUIMonoSelect()
        {
        }

        public static string assetPath
        {
            get { return @"ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_Select"; }
        }

        public GameObject btnClose;
        public UnityEngine.UI.Text txtTile;
        public GameObject btnAutoSelect;
        public GameObject btnSureSelect;

        public GUIMonoSelectGrid SelectGridMono;
    }
    /// <summary>
    /// This grid holds its own count text and auto-select button, apart from the ones on
    /// GUIMonoSelect.
    /// </summary>
    public class GUIMonoSelectGrid : _TALUGUIMonoGridWnd<GUIMonoSelectItem>
    {
        [XLuaHotfix]
        public GUIMonoSelectGrid()
        {
        }

        public UnityEngine.UI.Text txtSelectNum;
        public GameObject btnAutoSelect;
    }
    /// <summary>
    /// One selectable entry. goStars is an inspector-filled list, so the number of star objects is
    /// set per prefab.
    /// </summary>
    public class GUIMonoSelectItem : _TALUGUIMonoGridItem
    {
        [XLuaHotfix]
        public GUIMonoSelectItem()
        {
        }

        public GameObject btnSelect;
        public GameObject goSelect;
        public UnityEngine.UI.Text txtSummon;
        public UnityEngine.UI.Image imgStyle;

        public GameObject goTeam;
        public UnityEngine.UI.Image imgTeam;
        public UnityEngine.UI.Text txtLevel;

        public GUIMonoBackpackItem monoItem;

        public List<GameObject> goStars;
    }

    /// <summary>
    /// Lets an external manager trigger this object's click. Each enable hands the component to
    /// RollBackButtonMgr and each disable takes it back out.
    /// </summary>
    public class RollBackButtonTrigger : MonoBehaviour
    {
        [XLuaHotfix]
        public RollBackButtonTrigger()
        {
            // New components start with Enable true; a serialized inspector value replaces this
            // default.
            Enable = true;
        }

        [XLuaHotfix]
        private void OnEnable()
        {
            // AddBtn runs on every enable, so a repeatedly toggled object calls it once per
            // activation.
            Singleton<RollBackButtonMgr>.instance.AddBtn(this);
        }

        [XLuaHotfix]
        private void OnDisable()
        {
            // RemoveBtn is paired with AddBtn through OnDisable, which Unity also calls before the
            // object is destroyed.
            Singleton<RollBackButtonMgr>.instance.RemoveBtn(this);
        }

        [XLuaHotfix]
        public void DoRollBack()
        {
            // When Enable is false the call does nothing, with no lookup and no click.
            if (!Enable)
            {
                return;
            }
            // Fetches the listener on first use and keeps it; while none is found the cache stays
            // null and every call looks again.
            if (_m_btnUIEventTriggerListener == null)
            {
                _m_btnUIEventTriggerListener = this.gameObject.GetComponent<SLGGame.ALUGUIEventTriggerListener>();
            }

            // Objects without ALUGUIEventTriggerListener return quietly instead of throwing.
            if (_m_btnUIEventTriggerListener == null)
            {
                return;
            }
            _m_btnUIEventTriggerListener.DoClickAction();
        }


        public bool Enable;
        private SLGGame.ALUGUIEventTriggerListener _m_btnUIEventTriggerListener;

    }

    /// <summary>
    /// Detects a short primary-button click that did not start on this object and runs a callback.
    /// Update measures press time. The pointer handlers mark presses that landed on this object.
    /// </summary>
    public class ScreenClickActionProcessor : MonoBehaviour, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler
    {
        /// <summary>
        /// Seconds. A release must come before this much accumulated frame time to count as a
        /// click; for example 0.15 counts and 0.25 does not.
        /// </summary>
        private const float CLICK_DETERMINE_TIME = 0.2f;
        /// <summary>
        /// Sums Time.deltaTime only while isMouseDown, and is reset on each new press.
        /// </summary>
        private float timer;
        private bool isMouseDown;
        /// <summary>
        /// Set on a qualifying release and cleared on the next press. The callback only fires in
        /// the release frame.
        /// </summary>
        private bool isClickOtherAura = false;
        /// <summary>
        /// True from a pointer-down on this object until the end of the frame in which the pointer
        /// goes up.
        /// </summary>
        private bool isClickThis = false;
        private System.Action callBack;

        /// <summary>
        /// A later call replaces the earlier callback; only one is kept.
        /// </summary>
        [XLuaHotfix]
        public void SetCallBack(System.Action _callBack)
        {
            callBack = _callBack;
        }

        /// <summary>
        /// After this, releases are still tracked, but ExcuteCallBack finds null and does nothing.
        /// </summary>
        [XLuaHotfix]
        public void Dispose()
        {
            callBack = null;
        }

        /// <summary>
        /// The EventSystem calls this only when the press hits this object's raycast target. That
        /// is what separates a click on the object from a click elsewhere.
        /// </summary>
        [XLuaHotfix]
        public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
        {
            isClickThis = true;
        }

        [XLuaHotfix]
        public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Clearing the flag immediately could let this frame's Update miss it and treat the
            // release as an outside click. Deferring to end of frame keeps it set through Update.
            StartCoroutine(Co_WaitForFrameEnd());
        }

        [XLuaHotfix]
        private void Update()
        {
            // Mouse button 0 is the primary button. A fresh press clears the previous click state.
            if (Input.GetMouseButtonDown(0))
            {
                timer = 0;
                isMouseDown = true;
                isClickOtherAura = false;
            }
            // The press frame also adds its deltaTime, so a press and release one frame apart at
            // 60 fps measure about 0.033 s.
            if (isMouseDown)
            {
                timer += Time.deltaTime;
            }
            if (Input.GetMouseButtonUp(0))
            {
                // Both conditions must hold: a press shorter than 0.2 s and no pointer-down on
                // this object. Example: a 0.1 s tap outside sets the flag, but the same tap on
                // this object does not.
                if (timer < CLICK_DETERMINE_TIME && !isClickThis)
                {
                    isClickOtherAura = true;
                }
                isMouseDown = false;
                // This check runs in the release frame only, so the callback fires at most once
                // per click.
                if (isClickOtherAura)
                {
                    ExcuteCallBack();
                }
            }
        }

        [XLuaHotfix]
        private void ExcuteCallBack()
        {
            // A null check keeps releases harmless before SetCallBack or after Dispose.
            if (callBack != null)
            {
                callBack();
            }
        }

        [XLuaHotfix]
        System.Collections.IEnumerator Co_WaitForFrameEnd()
        {
            // Yields until Unity finishes rendering the frame, after every Update, and then clears
            // the on-object flag.
            yield return new WaitForEndOfFrame();
            isClickThis = false;
        }
    }
}
