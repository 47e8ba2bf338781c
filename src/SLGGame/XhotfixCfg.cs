/*
 * Declares the component classes that hold widget references for a set of game windows: chapter
 * and dungeon screens, gift and reward panels, mail and battle-report views, and a daily check-in
 * grid. None of the classes has logic beyond its constructor. Each constructor checks its class's
 * static hotfix bridge and, when the bridge is set, passes the new instance to it. Window classes
 * also expose static assetPath and objName getters that name their prefab folder and prefab.
 * Container classes name their item class as a generic argument, and larger windows hold sub-views
 * such as GUIMonoSubChapter, GUIMonoSubLevel and GUIMonoBattleDetailPlayInfo.
 */
using System.Collections.Generic;

using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The generic argument binds this container to GUIMonoSpecialGiftPreviewItem, so the base
    /// _TALUGUIMonoContainerWnd works with that item class. It declares no widget fields of its
    /// own; apart from the hotfix hook, all its behaviour comes from the base class.
    /// </summary>
    public class GUIMonoSpecialGiftPreviewContainer : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoSpecialGiftPreviewItem>
    {
	    /// <summary>
	    /// The field is private and static with no initializer, so by C# rules it starts as null
	    /// and no code in this class writes it. One bridge value is shared by every instance of the
	    /// class, not held per object.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

	    /// <summary>
	    /// By C# rules the base constructor runs before this body. The bridge is therefore called
	    /// on an instance whose base part is already built. When the field is null, construction
	    /// adds nothing beyond the base constructor.
	    /// </summary>
	    public  GUIMonoSpecialGiftPreviewContainer()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This class is used as the item type of GUIMonoSpecialGiftPreviewContainer, yet it derives
    /// from _AALBasicUIWndMono rather than _TALUGUIMonoGridItem, which the HeroUpgrade, LevelReward
    /// and DailyCheckin items use.
    /// </summary>
    public class GUIMonoSpecialGiftPreviewItem : GarvaFen._AALBasicUIWndMono
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        /// <summary>
        /// This is the item's only widget reference. It is a GUIMonoBackpackItem, the same view
        /// class that most reward and item slots in this file use.
        /// </summary>
        public GUIMonoBackpackItem monoItem;
	    /// <summary>
	    /// The call is a plain statement, so the constructor uses no value from the bridge. Any
	    /// effect it has comes only through the instance passed as this.
	    /// </summary>
	    public  GUIMonoSpecialGiftPreviewItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 章节UI(包含普通章节和精英章节
    /// </summary>
    public class GUIMonoChapter : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is separate from the ones of the chapter sub-views GUIMonoSubChapter and
		/// GUIMonoSubLevel. A bridge set here affects only GUIMonoChapter construction.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	// The getter is static, so the folder can be read before any instance exists. Every
        	// window class in this file that declares assetPath returns this same folder string,
        	// so only objName tells those prefabs apart.
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	// This name, together with assetPath, is the only prefab information the class gives.
        	// If the prefab's name changes, this string must change with it.
        	get {
				return "Win_Chapter";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 首个普通关卡的显示组件
        /// </summary>        
        public UnityEngine.GameObject btnNormal;

        /// <summary>
        /// 首个精英关卡的显示组件
        /// </summary>        
        public UnityEngine.GameObject btnElite;

        /// <summary>
        /// 普通章节未开放遮罩
        /// </summary>        
        public UnityEngine.GameObject goNormalMask;

        /// <summary>
        /// 精英章节未开放遮罩
        /// </summary>        
        public UnityEngine.GameObject goEliteMask;

        /// <summary>
        /// 下一章节按钮
        /// </summary>        
        public UnityEngine.GameObject btnRight;

        /// <summary>
        /// 上一章节按钮
        /// </summary>        
        public UnityEngine.GameObject btnLeft;

        /// <summary>
        /// 右侧小红点
        /// </summary>        
        public UnityEngine.GameObject goRightRed;

        /// <summary>
        /// 左侧小红点
        /// </summary>        
        public UnityEngine.GameObject goLeftRed;

        /// <summary>
        /// 章节宝箱按钮
        /// </summary>        
        public UnityEngine.GameObject btnReward;

        /// <summary>
        /// 预览奖励按钮
        /// </summary>        
        public UnityEngine.GameObject btnViewReward;

        /// <summary>
        /// 取消预览奖励按钮
        /// </summary>        
        public UnityEngine.GameObject btnCancelViewReward;

        /// <summary>
        /// SV和Grid节点
        /// </summary>        
        public UnityEngine.UI.ScrollRect scrollRect;

        /// <summary>
        /// 普通章节关卡GridViewer
        /// </summary>        
        public ScrollGrid normalGrid;

        /// <summary>
        /// 普通章节关卡Wrap
        /// </summary>        
        public WrapContent normalWrap;

        /// <summary>
        /// 精英章节关卡GridViewer
        /// </summary>        
        public ScrollGrid eliteGrid;

        /// <summary>
        /// 精英章节关卡Wrap
        /// </summary>        
        public WrapContent eliteWrap;

        /// <summary>
        /// 子界面组件 - 章节
        /// </summary>        
        public GUIMonoSubChapter monoChapter;

        /// <summary>
        /// 普通章节 - 章节
        /// </summary>        
        public UnityEngine.GameObject goNormalChapter;

        /// <summary>
        /// 精英章节 - 章节
        /// </summary>        
        public UnityEngine.GameObject goEliteChapter;

        /// <summary>
        /// 普通章节章节parent
        /// </summary>        
        public UnityEngine.GameObject goNormalChapterParent;

        /// <summary>
        /// 精英章节章节parent
        /// </summary>        
        public UnityEngine.GameObject goEliteChapterParent;

        /// <summary>
        /// 精英章节章节bg组
        /// </summary>        
        public System.Collections.Generic.List<UnityEngine.GameObject> goEliteChapterBgList;

        /// <summary>
        /// 子界面组件 - 关卡
        /// </summary>        
        public GUIMonoSubLevel monoLevel;

        /// <summary>
        /// 关卡进度文本
        /// </summary>        
        public UnityEngine.UI.Text txtStarsProgress;

        /// <summary>
        /// 星级奖励进度条
        /// </summary>        
        public UnityEngine.UI.Slider sliderLevelStarsReward;

        /// <summary>
        /// 星数宝箱id对应宝箱脚本
        /// </summary>        
        public System.Collections.Generic.List<GUIMonoRewardBoxItem> monoRewardBoxItemList;

        /// <summary>
        /// Field initializers run before this constructor. All widget fields here have none, so
        /// they are still null when the bridge receives the instance. The list fields normalGrid,
        /// monoRewardBoxItemList and goEliteChapterBgList are also null at that point, not empty.
        /// </summary>
        public  GUIMonoChapter()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 章节宝箱信息
    /// </summary>
    public class GUIMonoChapterBagInfo : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This hotfix hook is independent of the hook in GUIMonoOnlineGift, even though the two
		/// windows declare almost the same fields.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	// Both the chapter window and this bag-info window return the same folder string, so
        	// the two prefabs differ only by this name.
        	get {
				return "Win_ChapterBagInfo";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 未领取按钮
        /// </summary>        
        public UnityEngine.GameObject btnUnReach;

        /// <summary>
        /// 领取按钮
        /// </summary>        
        public UnityEngine.GameObject btnReach;

        /// <summary>
        /// 已领取按钮
        /// </summary>        
        public UnityEngine.GameObject btnRecieved;

        /// <summary>
        /// 奖励Parent
        /// </summary>        
        public UnityEngine.GameObject goReward;

        /// <summary>
        /// This is a single reward slot, not a list. noticeTxtList just below is a fixed-length
        /// array, so its size comes from whatever array is assigned, not from a List that can grow.
        /// </summary>
        public GUIMonoBackpackItem monoRewardItem;

        /// <summary>
        /// 三个公告文本
        /// </summary>        
        public UnityEngine.UI.Text[] noticeTxtList;

        /// <summary>
        /// 未领取文本
        /// </summary>        
        public UnityEngine.UI.Text unReachTxt;

        /// <summary>
        /// The bridge sees btnUnReach, btnReach and btnRecieved, along with every other field, as
        /// null until they are assigned after construction.
        /// </summary>
        public  GUIMonoChapterBagInfo()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This is a window class holding the widgets of a dungeon detail panel. It shows stars as a
    /// plain list of GameObjects, the same way GUIMonoSubLevel does, and its drops go through one
    /// GUIMonoItemReceiveGrid.
    /// </summary>
    public class GUIMonoDungeonInfo : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is shared across all GUIMonoDungeonInfo instances and is consulted only
		/// while an instance is being constructed.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	// The prefab name returned here is independent of the class name. Renaming the class
        	// does not change the prefab that this string names.
        	get {
				return "Win_DungeonInfo";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 章节名称
        /// </summary>        
        public UnityEngine.UI.Text txtChapter;

        /// <summary>
        /// 关卡次序
        /// </summary>        
        public UnityEngine.UI.Text txtLevelNum;

        /// <summary>
        /// 关卡名称
        /// </summary>        
        public UnityEngine.UI.Text txtLevelName;

        /// <summary>
        /// 关卡描述
        /// </summary>        
        public UnityEngine.UI.Text txtLevelDesc;

        /// <summary>
        /// 消耗
        /// </summary>        
        public UnityEngine.UI.Text txtCost;

        /// <summary>
        /// 今日挑战次数
        /// </summary>        
        public UnityEngine.UI.Text txtDayTimes;

        /// <summary>
        /// 推荐战力
        /// </summary>        
        public UnityEngine.UI.Text txtRecommendedTroops;

        /// <summary>
        /// 体力
        /// </summary>        
        public UnityEngine.UI.Text txtEnergy;

        /// <summary>
        /// 增加体力按钮
        /// </summary>        
        public UnityEngine.GameObject btnEnergy;

        /// <summary>
        /// This GameObject is declared separately from btnSweep and btnMultiSweep, so it can be
        /// toggled without changing either of those two buttons.
        /// </summary>
        public UnityEngine.GameObject goSweepBtn;

        /// <summary>
        /// 扫荡按钮
        /// </summary>        
        public UnityEngine.GameObject btnSweep;

        /// <summary>
        /// 连续扫荡按钮
        /// </summary>        
        public UnityEngine.GameObject btnMultiSweep;

        /// <summary>
        /// 连续扫荡文本
        /// </summary>        
        public UnityEngine.UI.Text txtMultiSweep;

        /// <summary>
        /// 挑战按钮
        /// </summary>        
        public UnityEngine.GameObject btnFight;

        /// <summary>
        /// 掉落显示组件
        /// </summary>        
        public GUIMonoItemReceiveGrid monoItemGrid;

        /// <summary>
        /// 英雄模型图片
        /// </summary>        
        public UnityEngine.UI.RawImage rawImgHeroShow;

        /// <summary>
        /// 关卡星星Pnl
        /// </summary>        
        public UnityEngine.GameObject goStarsParent;

        /// <summary>
        /// 关卡星星
        /// </summary>        
        public System.Collections.Generic.List<UnityEngine.GameObject> goStars;

        /// <summary>
        /// 英雄名称
        /// </summary>        
        public UnityEngine.UI.Text txtHeroName;

        /// <summary>
        /// 精英背景组
        /// </summary>        
        public System.Collections.Generic.List<UnityEngine.GameObject> goEliteBgList;

        /// <summary>
        /// No field here has an initializer. goStars and goEliteBgList are therefore null, not
        /// empty lists, when the bridge is called.
        /// </summary>
        public  GUIMonoDungeonInfo()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 星级奖励界面
    /// </summary>
    public class GUIMonoDungeonReward : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge belongs to GUIMonoDungeonReward alone; the dungeon info window above has its
		/// own separate one.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	// The dungeon reward prefab shares its folder with the dungeon info prefab, and this
        	// name is what tells them apart.
        	get {
				return "Win_DungeonReward";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// This field sits next to goChapterClearTips. The two are separate GameObjects, so either
        /// one can be shown without the other.
        /// </summary>
        public UnityEngine.GameObject goChapterTips;

        /// <summary>
        /// 通关勇士提示
        /// </summary>        
        public UnityEngine.GameObject goChapterClearTips;

        /// <summary>
        /// 英雄模型图片
        /// </summary>        
        public UnityEngine.UI.RawImage rawImgHeroShow;

        /// <summary>
        /// 英雄名称
        /// </summary>        
        public UnityEngine.UI.Text txtHeroName;

        /// <summary>
        /// 掉落奖励显示列表
        /// </summary>        
        public System.Collections.Generic.List<GUIMonoBackpackItem> monoItemList;

        /// <summary>
        /// 确定按钮
        /// </summary>        
        public UnityEngine.GameObject btnSure;

        /// <summary>
        /// monoItemList is a List of GUIMonoBackpackItem. Its length, not any constant in this
        /// class, sets how many drop slots there are.
        /// </summary>
        public  GUIMonoDungeonReward()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This item view pairs a name, description and icon with a list of GUIMonoSoliderAttribute
    /// views. The list's length sets how many attribute rows it can show.
    /// </summary>
    public class GUIMonoHaloViewItem : GarvaFen._AALBasicUIWndMono
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public UnityEngine.UI.Text txtHaloDes;
        public UnityEngine.UI.Image imgHaloIcon;
        public UnityEngine.UI.Text txtHaloName;
        /// <summary>
        /// This list holds GUIMonoSoliderAttribute views rather than plain UI components, so each
        /// row carries whatever widgets that class declares.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoSoliderAttribute> gUIMonoSoliderAttributeList;
	    /// <summary>
	    /// The list field above has no initializer, so it is null while the bridge runs.
	    /// </summary>
	    public  GUIMonoHaloViewItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// The generic argument ties this grid to GUIMonoHeroUpgradeItem, which derives from
    /// _TALUGUIMonoGridItem.
    /// </summary>
    public class GUIMonoHeroUpgradeGrid : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoHeroUpgradeItem>
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

	    /// <summary>
	    /// The grid declares no fields, so only the base container's own state exists when the
	    /// bridge is called.
	    /// </summary>
	    public  GUIMonoHeroUpgradeGrid()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// The item holds an icon, a frame, level and experience texts, an experience slider, three
    /// state GameObjects and a list of star GameObjects.
    /// </summary>
    public class GUIMonoHeroUpgradeItem : GarvaFen._TALUGUIMonoGridItem
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public UnityEngine.UI.Image imgIcon;
        public UnityEngine.UI.Image imgFrame;
        public UnityEngine.UI.Text txtLevel;
        public UnityEngine.UI.Text txtExp;
        /// <summary>
        /// The Slider is kept separately from txtExp, so the text and the bar are updated through
        /// different references.
        /// </summary>
        public UnityEngine.UI.Slider sldExp;
        public UnityEngine.GameObject goMax;
        public UnityEngine.GameObject goLevel;
        public UnityEngine.GameObject goUpIcon;
        /// <summary>
        /// The star count this item can show is the length of the assigned list; the class fixes no
        /// count.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.GameObject> goSatrList;
	    public  GUIMonoHeroUpgradeItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// The generic argument ties this grid to GUIMonoLevelRewardItem, the item class declared just
    /// below.
    /// </summary>
    public class GUIMonoLevelRewardGrid : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoLevelRewardItem>
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

	    public  GUIMonoLevelRewardGrid()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// Each item is one tip text plus one GUIMonoBackpackItem slot.
    /// </summary>
    public class GUIMonoLevelRewardItem : GarvaFen._TALUGUIMonoGridItem
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public UnityEngine.UI.Text txtTip;
        /// <summary>
        /// The lower-case b in monobackpackItem is part of the field's name. Any code that finds
        /// the field by name must use this exact spelling.
        /// </summary>
        public GUIMonoBackpackItem monobackpackItem;
	    public  GUIMonoLevelRewardItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 在线礼包
    /// </summary>
    public class GUIMonoOnlineGift : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is separate from the GUIMonoChapterBagInfo bridge, even though the two
		/// classes declare almost the same widget fields.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	// This is the gift window's prefab name, in the same shared folder as the chapter
        	// windows.
        	get {
				return "Win_OnlineGift";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 未领取按钮
        /// </summary>        
        public UnityEngine.GameObject btnUnReach;

        /// <summary>
        /// 领取按钮
        /// </summary>        
        public UnityEngine.GameObject btnReach;

        /// <summary>
        /// 奖励Parent
        /// </summary>        
        public UnityEngine.GameObject goReward;

        /// <summary>
        /// The fields here match GUIMonoChapterBagInfo in names and types, except that this class
        /// has no btnRecieved field.
        /// </summary>
        public GUIMonoBackpackItem monoRewardItem;

        /// <summary>
        /// 三个公告文本
        /// </summary>        
        public UnityEngine.UI.Text[] noticeTxtList;

        /// <summary>
        /// 未领取文本
        /// </summary>        
        public UnityEngine.UI.Text unReachTxt;

        public  GUIMonoOnlineGift()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This buff icon view holds one Image and one GameObject.
    /// </summary>
    public class GUIMonoPlayBuffIcon : GarvaFen._AALBasicUIWndMono
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        
        public UnityEngine.UI.Image imgBuffIcon;
        
        public UnityEngine.GameObject goBuff;
	    /// <summary>
	    /// Both fields are null while the bridge runs, because neither has an initializer.
	    /// </summary>
	    public  GUIMonoPlayBuffIcon()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This window class is the only one in this file with a field initializer: relativeTime = 2f,
    /// which lies inside its RangeAttribute bounds of 0 to 3. Unity's Range attribute limits only
    /// the inspector slider, so code can still assign values outside that range.
    /// </summary>
    public class GUIMonoRushResult : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is shared across all GUIMonoRushResult instances.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	// This is the prefab name for the rush result window, loaded from the shared folder.
        	get {
				return "Win_RushResult";
			}
        }

        /// <summary>
        /// 间隔显示时间
        /// </summary>        
        [UnityEngine.RangeAttribute(0f, 3f)]
        public float relativeTime = 2f;

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 扫荡list
        /// </summary>        
        public System.Collections.Generic.List<GUIMonoSubRushResult> monoItemList;

        /// <summary>
        /// 额外奖励父节点
        /// </summary>        
        public UnityEngine.GameObject goExtraReward;

        /// <summary>
        /// 额外奖励ScrollView
        /// </summary>        
        public UnityEngine.UI.ScrollRect scrollRect;

        /// <summary>
        /// 额外奖励显示父节点
        /// </summary>        
        public UnityEngine.GameObject goExtraParent;

        /// <summary>
        /// 额外奖励显示组件
        /// </summary>        
        public GUIMonoBackpackItem monoExtraItem;

        /// <summary>
        /// Field initializers run before this body, so the bridge sees relativeTime already at 2
        /// while every reference field is still null.
        /// </summary>
        public  GUIMonoRushResult()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This sub-view is used by GUIMonoChapter through its monoChapter field. It holds a
    /// GUIMonoSubLevel of its own, so chapter and level views nest two levels deep.
    /// </summary>
    public class GUIMonoSubChapter : GarvaFen._AALBasicUIWndMono
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

        /// <summary>
        /// 章节名称
        /// </summary>        
        public UnityEngine.UI.Text txtChapterName;

        /// <summary>
        /// 章节背景
        /// </summary>        
        public UnityEngine.UI.Image imgBg;

        /// <summary>
        /// 章节展开的关卡
        /// </summary>        
        public GUIMonoSubLevel monoLevel;

        /// <summary>
        /// 章节Parent
        /// </summary>        
        public UnityEngine.GameObject goParent;

        /// <summary>
        /// 普通章节背景
        /// </summary>        
        public UnityEngine.GameObject goNormalChapterBg;

        /// <summary>
        /// 精英章节背景
        /// </summary>        
        public UnityEngine.GameObject goEliteChpterBg;

	    /// <summary>
	    /// The bridge receives a sub-chapter whose nested monoLevel reference is still null.
	    /// </summary>
	    public  GUIMonoSubChapter()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This level sub-view is referenced both directly by GUIMonoChapter.monoLevel and through
    /// GUIMonoSubChapter.monoLevel.
    /// </summary>
    public class GUIMonoSubLevel : GarvaFen._AALBasicUIWndMono
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

        /// <summary>
        /// 关卡背景
        /// </summary>        
        public UnityEngine.UI.Image imgBg;

        /// <summary>
        /// 关卡次序
        /// </summary>        
        public UnityEngine.UI.Text txtOrder;

        /// <summary>
        /// 关卡名称
        /// </summary>        
        public UnityEngine.UI.Text txtName;

        /// <summary>
        /// 开始战斗按钮
        /// </summary>        
        public UnityEngine.GameObject btnGo;

        /// <summary>
        /// 星星父节点
        /// </summary>        
        public UnityEngine.GameObject goStarsParent;

        /// <summary>
        /// 关卡星星
        /// </summary>        
        public System.Collections.Generic.List<UnityEngine.GameObject> goStars;

        /// <summary>
        /// 显示奖励组
        /// </summary>        
        public System.Collections.Generic.List<GUIMonoBackpackItem> monoItemList;

        /// <summary>
        /// 奖励父节点
        /// </summary>        
        public UnityEngine.GameObject goReward;

        /// <summary>
        /// 普通关卡标识
        /// </summary>        
        public UnityEngine.GameObject goNormalFlag;

        /// <summary>
        /// 星级奖励通关
        /// </summary>        
        public UnityEngine.GameObject goRewardPassed;

        /// <summary>
        /// 星级奖励未解锁
        /// </summary>        
        public UnityEngine.GameObject goRewardLock;

        /// <summary>
        /// 已通关
        /// </summary>        
        public UnityEngine.GameObject goPassed;

        /// <summary>
        /// 当前关卡标识
        /// </summary>        
        public UnityEngine.GameObject goCurrentBattle;

        /// <summary>
        /// This field sits beside goPassed and goCurrentBattle as a separate GameObject, so each
        /// state marker can be toggled on its own.
        /// </summary>
        public UnityEngine.GameObject goLock;

	    /// <summary>
	    /// The goStars and monoItemList lists are null when the bridge runs, because neither has an
	    /// initializer.
	    /// </summary>
	    public  GUIMonoSubLevel()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 扫荡结果
    /// </summary>
    public class GUIMonoSubRushResult : GarvaFen._AALBasicUIWndMono
    {
	    /// <summary>
	    /// This bridge is shared by every GUIMonoSubRushResult row, and GUIMonoRushResult holds
	    /// those rows in its monoItemList.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public UnityEngine.UI.Text txtRewardIndex;
        public UnityEngine.UI.Text txtExp;
        public UnityEngine.UI.Text txtGold;
        public UnityEngine.GameObject goParent;
        /// <summary>
        /// This is one reward slot per rush row; the window-level extra rewards use
        /// GUIMonoRushResult.monoExtraItem instead.
        /// </summary>
        public GUIMonoBackpackItem monoItem;
	    public  GUIMonoSubRushResult()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This class serves as the per-side battle detail block. GUIMonoMailBattleRecord holds two
    /// fixed instances of it plus a list of them in goSpyGoldMineDetailList.
    /// </summary>
    public class GUIMonoBattleDetailPlayInfo : GarvaFen._AALBasicUIWndMono
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        /// <summary>
        /// Each entry is a GUIMonoRecordHeroItem. The list length limits how many hero rows one
        /// side can display.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoRecordHeroItem> recordHeroItemList;
        public UnityEngine.UI.Text txtGuild;
        public UnityEngine.UI.Text txtPlayName;
        public UnityEngine.UI.Text txtPlayLevel;
        public UnityEngine.UI.Text txtVip;
        public UnityEngine.GameObject goVip;
        public UnityEngine.UI.Image imgPlayerIcon;
        public UnityEngine.UI.Image imgVip;
        public UnityEngine.UI.Image imgOrdnance;
        public UnityEngine.UI.Text txtOrdnanceLevel;
        /// <summary>
        /// The skill widgets are numbered pairs: imgSkill1 goes with txtSkillLevel1, and imgSkill2
        /// goes with txtSkillLevel2.
        /// </summary>
        public UnityEngine.UI.Image imgSkill1;
        public UnityEngine.UI.Image imgSkill2;
        public UnityEngine.UI.Text txtSkillLevel1;
        public UnityEngine.UI.Text txtSkillLevel2;
        public UnityEngine.UI.Text txtPower;
        public UnityEngine.UI.Text txtDieArmy;
        public UnityEngine.UI.Text txtInjuredArmy;
        /// <summary>
        /// txtHeroData and imgHaloList are lists of components whose sizes come from the assigned
        /// lists, not from this class.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.UI.Text> txtHeroData;
        public UnityEngine.UI.Slider sldTotal;
        public UnityEngine.UI.Text txtTotalArmy;
        public System.Collections.Generic.List<UnityEngine.UI.Image> imgHaloList;
        public UnityEngine.UI.Text txtDefTip;
        public UnityEngine.UI.Text txtGoldNum;
        public UnityEngine.GameObject goGoldDetail;
        /// <summary>
        /// btnOpenDetail and btnCloseDetail are separate GameObjects sitting beside goGoldDetail,
        /// so open and close are two distinct controls.
        /// </summary>
        public UnityEngine.GameObject btnOpenDetail;
        public UnityEngine.GameObject btnCloseDetail;
	    /// <summary>
	    /// The bridge receives the instance with all of its lists still null.
	    /// </summary>
	    public  GUIMonoBattleDetailPlayInfo()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 发送邮件
    /// </summary>
    public class GUIMonoEditMail : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is private to GUIMonoEditMail and is consulted only in its constructor.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	get {
				// This is the prefab name for the mail edit window in the shared folder.
				return "Win_EditMail";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 发送按钮
        /// </summary>        
        public UnityEngine.GameObject btnSend;

        /// <summary>
        /// 标题标示（发送时间）
        /// </summary>        
        public UnityEngine.UI.Text txtTitle;

        /// <summary>
        /// 收件人
        /// </summary>        
        public UnityEngine.UI.InputField inputFriend;

        /// <summary>
        /// 邮件内容
        /// </summary>        
        public UnityEngine.UI.InputField inputContent;

        /// <summary>
        /// inputFriend and inputContent are InputField references, and both are null when the
        /// bridge is called.
        /// </summary>
        public  GUIMonoEditMail()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 战报
    /// </summary>
    public class GUIMonoMailBattleRecord : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is independent of the bridges of the GUIMonoBattleDetailPlayInfo instances
		/// this window holds; each class checks only its own.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	get {
				// This is the prefab name for the battle record window in the shared folder.
				return "Win_MailBattleRecord";
			}
        }

        /// <summary>
        /// goResult is a container GameObject, while the result text is held separately in
        /// txtResultContent.
        /// </summary>
        public UnityEngine.GameObject goResult;

        /// <summary>
        /// 战果内容
        /// </summary>        
        public UnityEngine.UI.Text txtResultContent;

        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 前往
        /// </summary>        
        public UnityEngine.GameObject btnGoto;

        /// <summary>
        /// 位置
        /// </summary>        
        public UnityEngine.UI.Text txtPos;

        /// <summary>
        /// 删除按钮
        /// </summary>        
        public UnityEngine.GameObject btnDel;

        /// <summary>
        /// 收藏
        /// </summary>        
        public UnityEngine.GameObject btnCollect;

        /// <summary>
        /// 发送时间
        /// </summary>        
        public UnityEngine.UI.Text txtSendTime;

        /// <summary>
        /// btnPre and btnNext are separate GameObjects, and txtPage holds the page text.
        /// </summary>
        public UnityEngine.GameObject btnPre;

        public UnityEngine.GameObject btnNext;

        public UnityEngine.UI.Text txtPage;

        /// <summary>
        /// txtSuccess, txtFailures, txtContent and txtSnatch are four independent Text references.
        /// </summary>
        public UnityEngine.UI.Text txtSuccess;

        public UnityEngine.UI.Text txtFailures;

        public UnityEngine.UI.Text txtContent;

        public UnityEngine.UI.Text txtSnatch;

        public UnityEngine.UI.Image imgBgContent;

        public UnityEngine.GameObject goBtnList;

        public UnityEngine.GameObject btnRePlay;

        /// <summary>
        /// 战斗统计
        /// </summary>        
        public UnityEngine.GameObject btnStatistics;

        public UnityEngine.GameObject btnShare;

        /// <summary>
        /// 复仇
        /// </summary>        
        public UnityEngine.GameObject btnRevenge;

        /// <summary>
        /// The first of three parallel groups, each made of three GameObjects plus an item list.
        /// Resources and spy resources use GUIMonoSubSpiedOnItem views, while the reward group uses
        /// GUIMonoBackpackItem.
        /// </summary>
        public UnityEngine.GameObject goResources;
        public UnityEngine.GameObject goResNull;
        public UnityEngine.GameObject goResList;

        /// <summary>
        /// The list length caps how many resource entries this group can show.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoSubSpiedOnItem> resourcesItems;

        public UnityEngine.GameObject goReward;
        public UnityEngine.GameObject goRewardNull;
        public UnityEngine.GameObject goRewardList;
        /// <summary>
        /// Reward entries here use GUIMonoBackpackItem, unlike the two resource groups.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoBackpackItem> rewardItems;

        public UnityEngine.GameObject goSpyResources;
        public UnityEngine.GameObject goSpyResNull;
        public UnityEngine.GameObject goSpyResList;

        /// <summary>
        /// This list has the same item type as resourcesItems but belongs to the spy group.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoSubSpiedOnItem> resourcesSpyItems;
        public UnityEngine.GameObject goBattleDetail;

        /// <summary>
        /// 我方战斗详情
        /// </summary>        
        public GUIMonoBattleDetailPlayInfo myBattleDetailPlayInfo;

        /// <summary>
        /// 敌方战斗详情
        /// </summary>        
        public GUIMonoBattleDetailPlayInfo enemyBattleDetailPlayInfo;

        /// <summary>
        /// The scrollRect here is independent of the ScrollRect fields of other windows; each class
        /// holds its own reference.
        /// </summary>
        public UnityEngine.UI.ScrollRect scrollRect;
        public UnityEngine.GameObject goBattle;
        public UnityEngine.GameObject goSpy;

        public UnityEngine.GameObject goSpyDetail;
        public UnityEngine.GameObject goSpyGoldMine;
        /// <summary>
        /// Despite the go prefix, this is a List of GUIMonoBattleDetailPlayInfo, not of
        /// GameObjects.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoBattleDetailPlayInfo> goSpyGoldMineDetailList;
        public UnityEngine.GameObject goSpyLevelTip;

        public UnityEngine.GameObject goSoliderDie;
        /// <summary>
        /// Each entry is a GUIMonoSoliderDieItem holding a name text and a number text.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoSoliderDieItem> soliderDieItemList;

        /// <summary>
        /// This class has more list fields than any other in the file, and all of them are null
        /// when the bridge runs.
        /// </summary>
        public  GUIMonoMailBattleRecord()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 邮件列表(个人)
    /// </summary>
    public class GUIMonoMailList : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge belongs only to GUIMonoMailList.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	get {
				// This is the prefab name for the mail list window in the shared folder.
				return "Win_MailList";
			}
        }

        /// <summary>
        /// 邮件列表
        /// </summary>        
        public GUIMonoMailListContainer MailListGridMono;

        /// <summary>
        /// These are four Toggle references. Nothing in this class groups them, so any link between
        /// them is not set here.
        /// </summary>
        public UnityEngine.UI.Toggle tgSystem;
        public UnityEngine.UI.Toggle tgWarReport;
        public UnityEngine.UI.Toggle tgLetter;
        public UnityEngine.UI.Toggle tgCollect;

        /// <summary>
        /// 系统邮件小红点
        /// </summary>        
        public UnityEngine.GameObject goSRedDot;

        /// <summary>
        /// 系统邮件红点数量
        /// </summary>        
        public UnityEngine.UI.Text txtSRedDotNum;

        /// <summary>
        /// This follows the same GameObject-plus-Text red-dot pairing as the S, L and C fields
        /// around it.
        /// </summary>
        public UnityEngine.GameObject goWRedDot;
        public UnityEngine.UI.Text txtWRedDotNum;

        /// <summary>
        /// 玩家邮件小红点
        /// </summary>        
        public UnityEngine.GameObject goLRedDot;

        /// <summary>
        /// 玩家邮件小红点数量
        /// </summary>        
        public UnityEngine.UI.Text txtLRedDotNum;

        /// <summary>
        /// 收藏邮件小红点
        /// </summary>        
        public UnityEngine.GameObject goCRedDot;

        /// <summary>
        /// 收藏邮件小红点数量
        /// </summary>        
        public UnityEngine.UI.Text txtCRedDotNum;

        /// <summary>
        /// 多选按钮
        /// </summary>        
        public UnityEngine.GameObject btnMultiSelect;

        /// <summary>
        /// 多选状态父节点
        /// </summary>        
        public UnityEngine.GameObject goMultiSelect;

        /// <summary>
        /// 发送邮件按钮
        /// </summary>        
        public UnityEngine.GameObject btnSendMail;

        /// <summary>
        /// 关闭
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        public UnityEngine.GameObject goMenu;

        /// <summary>
        /// 领取
        /// </summary>        
        public UnityEngine.GameObject btnRec;

        /// <summary>
        /// 删除
        /// </summary>        
        public UnityEngine.GameObject btnDel;

        /// <summary>
        /// btnMarkRead and btnExit are separate GameObjects next to btnRec and btnDel.
        /// </summary>
        public UnityEngine.GameObject btnMarkRead;

        public UnityEngine.GameObject btnExit;

        /// <summary>
        /// MailListGridMono, the GUIMonoMailListContainer, is null when the bridge runs.
        /// </summary>
        public  GUIMonoMailList()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 邮件列表容器
    /// </summary>
    public class GUIMonoMailListContainer : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoMailListItem>
    {
	    /// <summary>
	    /// This bridge is separate from the one in GUIMonoMailListItem, the item type named by this
	    /// container's generic argument.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

	    public  GUIMonoMailListContainer()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 邮件列表 Item
    /// </summary>
    public class GUIMonoMailListItem : GarvaFen._AALBasicUIWndMono
    {
	    /// <summary>
	    /// GUIMonoMailListItem is used as the container's item type but derives from
	    /// _AALBasicUIWndMono.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

        public UnityEngine.UI.Text txtTypeTitle;

        /// <summary>
        /// 进入邮件按钮
        /// </summary>        
        public UnityEngine.GameObject btnRead;

        /// <summary>
        /// 选中按钮
        /// </summary>        
        public UnityEngine.GameObject btnSelect;

        /// <summary>
        /// 选中标示对勾
        /// </summary>        
        public UnityEngine.GameObject goSelectCheck;

        /// <summary>
        /// 邮件图标
        /// </summary>        
        public UnityEngine.UI.Image imgMail;

        /// <summary>
        /// goUnRead and goRead are two separate GameObjects, so read and unread states are shown
        /// through two objects, not one flag.
        /// </summary>
        public UnityEngine.GameObject goUnRead;
        public UnityEngine.GameObject goRead;

        /// <summary>
        /// 邮件IconNum父节点
        /// </summary>        
        public UnityEngine.GameObject goRedDot;

        /// <summary>
        /// IconNum
        /// </summary>        
        public UnityEngine.UI.Text goRedDotNum;

        /// <summary>
        /// 发给谁
        /// </summary>        
        public UnityEngine.GameObject goSendTo;

        /// <summary>
        /// 谁发来的
        /// </summary>        
        public UnityEngine.GameObject goSendFrom;

        /// <summary>
        /// 发件人名
        /// </summary>        
        public UnityEngine.UI.Text txtSendName;

        /// <summary>
        /// 邮件标题
        /// </summary>        
        public UnityEngine.UI.Text txtTitle;

        /// <summary>
        /// 邮件副标题
        /// </summary>        
        public UnityEngine.UI.Text txtSubTitle;

        /// <summary>
        /// txtSubNum is a Text kept apart from txtSubTitle.
        /// </summary>
        public UnityEngine.UI.Text txtSubNum;

        /// <summary>
        /// 日期
        /// </summary>        
        public UnityEngine.UI.Text txtRecTime;

        /// <summary>
        /// 收藏按钮
        /// </summary>        
        public UnityEngine.GameObject btnCollect;

        /// <summary>
        /// 已收藏标示
        /// </summary>        
        public UnityEngine.GameObject goCollectCheck;

        /// <summary>
        /// 奖励父节点
        /// </summary>        
        public UnityEngine.GameObject goReward;

	    /// <summary>
	    /// goRedDotNum is a Text component despite its go prefix, so code must treat it as Text,
	    /// not GameObject.
	    /// </summary>
	    public  GUIMonoMailListItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 战报 英雄小队组
    /// </summary>
    public class GUIMonoRecordHeroItem : GarvaFen._AALBasicUIWndMono
    {
	    /// <summary>
	    /// This bridge is consulted for each hero row that is constructed.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public UnityEngine.GameObject goNull;
        public UnityEngine.GameObject goInfo;
        /// <summary>
        /// goHeroIcon is a GUIMonoHeroIconItem, not a GameObject, despite its prefix.
        /// </summary>
        public GUIMonoHeroIconItem goHeroIcon;
        public UnityEngine.GameObject goArmy;
        public UnityEngine.GameObject goName;
        public UnityEngine.UI.Image imgArmyIcon;
        public UnityEngine.UI.Image imgCamp;
        /// <summary>
        /// SldArmyNum is a Slider, paired here with the txtArmyNum text.
        /// </summary>
        public UnityEngine.UI.Slider SldArmyNum;
        public UnityEngine.UI.Text txtArmyNum;
        public UnityEngine.UI.Text txtArmyLvl;
        public UnityEngine.UI.Text txtHeroName;
        public UnityEngine.UI.Text txtHeroLevel;
	    public  GUIMonoRecordHeroItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 战报 血量详情
    /// </summary>
    public class GUIMonoSoliderDieItem : GarvaFen._AALBasicUIWndMono
    {
	    /// <summary>
	    /// This bridge belongs to the per-unit loss row listed by
	    /// GUIMonoMailBattleRecord.soliderDieItemList.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        
        public UnityEngine.UI.Text txtSoliderName;
        
        public UnityEngine.UI.Text txtSoliderNum;
	    /// <summary>
	    /// Both Text fields are null while the bridge runs.
	    /// </summary>
	    public  GUIMonoSoliderDieItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 被侦查通知
    /// </summary>
    public class GUIMonoSpiedOnRecord : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge is private to GUIMonoSpiedOnRecord.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	get {
				// This prefab name does not follow the class name the way the others in this file
				// do, so the window is found under "Win_MailMagicPlayer", not under a name based
				// on SpiedOnRecord.
				return "Win_MailMagicPlayer";
			}
        }

        /// <summary>
        /// 战报详情ScrollView
        /// </summary>        
        public UnityEngine.UI.ScrollRect scrollRect;

        /// <summary>
        /// 预置item
        /// </summary>        
        public GUIMonoSubSpiedOnRecord prefabItem;

        /// <summary>
        /// record集合父节点
        /// </summary>        
        public UnityEngine.GameObject goRecord;

        /// <summary>
        /// btnPre, btnNext and txtPage give this window the same paging controls as
        /// GUIMonoMailBattleRecord.
        /// </summary>
        public UnityEngine.GameObject btnClose;
        public UnityEngine.GameObject btnPre;
        public UnityEngine.GameObject btnNext;
        public UnityEngine.UI.Text txtPage;
        public UnityEngine.UI.Text txtSubTitle;

        /// <summary>
        /// The window holds one prefabItem and one goRecord parent but no list, so no field here
        /// tracks any extra record rows.
        /// </summary>
        public  GUIMonoSpiedOnRecord()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 被侦查 icon item
    /// </summary>
    public class GUIMonoSubSpiedOnItem : GarvaFen._AALBasicUIWndMono
    {
	    /// <summary>
	    /// This bridge is shared by every resource icon item, including those in
	    /// GUIMonoMailBattleRecord's resource lists.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

        /// <summary>
        /// 资源图标
        /// </summary>        
        public UnityEngine.UI.Image imgIcon;

        /// <summary>
        /// 数值
        /// </summary>        
        public UnityEngine.UI.Text txtNum;

	    /// <summary>
	    /// Each instance is one icon and one number text.
	    /// </summary>
	    public  GUIMonoSubSpiedOnItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 被侦察记录 item
    /// </summary>
    public class GUIMonoSubSpiedOnRecord : GarvaFen._AALBasicUIWndMono
    {
	    /// <summary>
	    /// This bridge is separate from GUIMonoSpiedOnRecord's own, even though that window holds
	    /// one of these as prefabItem.
	    /// </summary>
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public UnityEngine.GameObject btnView;

        /// <summary>
        /// New提示
        /// </summary>        
        public UnityEngine.GameObject goNew;

        /// <summary>
        /// 坐标跳转按钮
        /// </summary>        
        public UnityEngine.GameObject btnPosGoto;

        /// <summary>
        /// 被侦查方复仇提示
        /// </summary>        
        public UnityEngine.GameObject goRevengeTip;

        /// <summary>
        /// 等级
        /// </summary>        
        public UnityEngine.UI.Text txtLv;
        /// <summary>
        /// txtType, txtPos, txtTime, txtName and txtDes are independent Text references alongside
        /// txtLv.
        /// </summary>
        public UnityEngine.UI.Text txtType;
        public UnityEngine.UI.Text txtPos;
        public UnityEngine.UI.Text txtTime;
        public UnityEngine.UI.Image imgIcon;
        public UnityEngine.UI.Text txtName;
        public UnityEngine.UI.Text txtDes;

        /// <summary>
        /// Each record row holds its own list of GUIMonoSubSpiedOnItem views.
        /// </summary>
        public System.Collections.Generic.List<GUIMonoSubSpiedOnItem> subItems;

	    /// <summary>
	    /// subItems is null when the bridge runs, because it has no initializer.
	    /// </summary>
	    public  GUIMonoSubSpiedOnRecord()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// 邮件详情(系统)
    /// </summary>
    public class GUIMonoSystemMail : GarvaFen._AALBasicUIWndMono
    {
		/// <summary>
		/// This bridge belongs only to GUIMonoSystemMail.
		/// </summary>
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	get {
				// This is the prefab name for the system mail window in the shared folder.
				return "Win_SystemMail";
			}
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>        
        public UnityEngine.GameObject btnClose;

        /// <summary>
        /// 删除邮件按钮
        /// </summary>        
        public UnityEngine.GameObject btnDel;

        /// <summary>
        /// 收藏按钮
        /// </summary>        
        public UnityEngine.GameObject btnCollect;

        /// <summary>
        /// 回复按钮
        /// </summary>        
        public UnityEngine.GameObject btnReply;

        /// <summary>
        /// 查看发件人详情按钮
        /// </summary>        
        public UnityEngine.GameObject btnName;

        /// <summary>
        /// 查看内容按钮
        /// </summary>        
        public UnityEngine.GameObject btnContent;

        /// <summary>
        /// 奖励item父节点
        /// </summary>        
        public UnityEngine.GameObject goRewardInfo;

        /// <summary>
        /// item组
        /// </summary>        
        public System.Collections.Generic.List<GUIMonoBackpackItem> goRewardItemList;

        /// <summary>
        /// 领取奖励按钮
        /// </summary>        
        public UnityEngine.GameObject btnRecReward;

        /// <summary>
        /// 邮件头像图标
        /// </summary>        
        public UnityEngine.UI.Image imgIcon;

        /// <summary>
        /// 内容和翻译整体父节点
        /// </summary>        
        public UnityEngine.UI.VerticalLayoutGroup verticalLayout;

        /// <summary>
        /// goTranslate is a GameObject sitting beside txtTranslateTip and btnTranslate.
        /// </summary>
        public UnityEngine.GameObject goTranslate;

        /// <summary>
        /// 翻译提示文本
        /// </summary>        
        public UnityEngine.UI.Text txtTranslateTip;

        /// <summary>
        /// 翻译按钮
        /// </summary>        
        public UnityEngine.GameObject btnTranslate;

        /// <summary>
        /// 上一条按钮
        /// </summary>        
        public UnityEngine.GameObject btnPre;

        /// <summary>
        /// 下一条按钮
        /// </summary>        
        public UnityEngine.GameObject btnNext;

        /// <summary>
        /// 首碰奖励父节点
        /// </summary>        
        public UnityEngine.GameObject goPreReward;

        /// <summary>
        /// 首碰奖励图标
        /// </summary>        
        public UnityEngine.UI.Image imgPreReward;

        public UnityEngine.UI.Text txtPreRward;

        /// <summary>
        /// The crystal and expensive groups each pair a GameObject with its Text fields.
        /// </summary>
        public UnityEngine.GameObject goCrystal;
        public UnityEngine.UI.Text txtCrystal;
        public UnityEngine.UI.Text txtTotalValue;

        public UnityEngine.GameObject goExpensive;
        public UnityEngine.UI.Text txtExpensive;

        /// <summary>
        /// 标题
        /// </summary>        
        public UnityEngine.UI.Text txtTitle;

        /// <summary>
        /// 发送，系统，from
        /// </summary>        
        public UnityEngine.UI.Text txtSendStatic;

        /// <summary>
        /// txtSendName is separate from txtSendStatic, so the fixed label and the sender name are
        /// set independently.
        /// </summary>
        public UnityEngine.UI.Text txtSendName;

        /// <summary>
        /// 发送时间
        /// </summary>        
        public UnityEngine.UI.Text txtSendTime;

        /// <summary>
        /// 邮件内容
        /// </summary>        
        public UnityEngine.UI.Text txtContent;

        /// <summary>
        /// txtRecReward is a Text kept apart from the btnRecReward GameObject.
        /// </summary>
        public UnityEngine.UI.Text txtRecReward;

        public UnityEngine.UI.Text txtPage;

        /// <summary>
        /// 附件奖励滑动节点
        /// </summary>        
        public UnityEngine.UI.ScrollRect scrollReward;

        /// <summary>
        /// The rank group is one GameObject, one title Text and a single
        /// GUIMonoWangchengContentionRanksItem, with no list.
        /// </summary>
        public UnityEngine.GameObject goRank;
        public UnityEngine.UI.Text txtRankTitle;
        public GUIMonoWangchengContentionRanksItem goRankItem;

        /// <summary>
        /// goRewardItemList is a List of GUIMonoBackpackItem despite its go prefix, and it is null
        /// when the bridge runs.
        /// </summary>
        public  GUIMonoSystemMail()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This window holds only a close GameObject and a GuiMonoDailyCheckinGrid, plus the shared
    /// assetPath folder.
    /// </summary>
    public class GuiMonoDailyCheckin : GarvaFen._AALBasicUIWndMono
    {
		private static XLua.DelegateBridge _c__Hotfix0_ctor;


        //====================只读属性
        /// <summary>
        /// 预置体在哪个文件夹
        /// </summary>
        public static string assetPath
        {
        	get {
				return "ui/ui_game";
			}
        }

        /// <summary>
        /// 预置体的名称
        /// </summary>
        public static string objName
        {
        	get {
				// This is the prefab name for the daily check-in window in the shared folder.
				return "Win_DailyCheckin";
			}
        }

        public UnityEngine.GameObject closeBtn;

        /// <summary>
        /// The window reaches its day items only through this grid.
        /// </summary>
        public GuiMonoDailyCheckinGrid grid;

        public  GuiMonoDailyCheckin()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// This is the only grid in this file derived from _TALUGUIMonoGridWnd; the other containers
    /// derive from _TALUGUIMonoContainerWnd.
    /// </summary>
    public class GuiMonoDailyCheckinGrid : GarvaFen._TALUGUIMonoGridWnd<GuiMonoDailyCheckinGridItem>
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;

	    /// <summary>
	    /// The grid declares no fields, so the bridge works only with base-class state.
	    /// </summary>
	    public  GuiMonoDailyCheckinGrid()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
	
    /// <summary>
    /// Each day item holds a list of GUIMonoBackpackItem rewards, a button, two lock-state
    /// GameObjects and a day Text.
    /// </summary>
    public class GuiMonoDailyCheckinGridItem : GarvaFen._TALUGUIMonoGridItem
    {
	    private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public System.Collections.Generic.List<GUIMonoBackpackItem> itemList;
        
        public UnityEngine.GameObject getBtn;
        
        /// <summary>
        /// lockGo and unlockGo are two separate GameObjects, not one toggled object.
        /// </summary>
        public UnityEngine.GameObject lockGo;
        
        public UnityEngine.GameObject unlockGo;
        
        public UnityEngine.UI.Text dayTxt;
	    /// <summary>
	    /// itemList is null when the bridge runs, because it has no initializer.
	    /// </summary>
	    public  GuiMonoDailyCheckinGridItem()/* tolua_hotfix_begin */
    { if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor.__Gen_Delegate_Imp6(this); }/* tolua_hotfix_end */
    }
}
