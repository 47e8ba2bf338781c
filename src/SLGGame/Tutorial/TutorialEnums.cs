/*
 * Defines the vocabularies the tutorial system uses: what can trigger a tutorial, what a step can
 * do or wait for, how a notice area on screen is located, what advances a step, which main-screen
 * function entries can be locked, and where parts of the shaped guide mask sit. Tutorial table
 * strings are parsed into these values. WCGOutCombatTutorialMgr then uses a condition type's
 * integer value as the index of its handler. TutorialMgr maps each lock-function value to one
 * button on the main window.
 */
namespace SLGGame
{
    /// <summary>
    /// 教程触发条件类型(教程表ConditionGroupObj中 类型:参数 的类型)
    /// </summary>
    public enum SLGTutorialConditionType
    {
        /// <summary>
        /// WCGOutCombatTutorialMgr sizes its handler array from the number of values here and
        /// indexes it by each value's integer, so new values must be appended without explicit
        /// numbers. A handler that declares NONE fills slot 0; without one, a NONE condition logs
        /// an error and counts as not met.
        /// </summary>
        NONE,
        /// <summary>
        /// WCGOutCombatTutorialMgr.isConditionEnable checks for FALSE before it looks up any
        /// handler, so this condition stays unmet even if a handler is registered for it.
        /// </summary>
        FALSE,                  //永不满足
        PLAYER_LEVEL,           //玩家等级范围 最小|最大
        CASTLE_LEVEL,           //主城等级范围 最小|最大
        DONE_TUTORIAL_ID,       //已完成的教程ID
        STAGE_SCENE,            //所在关卡|界面场景|视图
        ENTER_LEVEL,            //进入关卡 关卡ID|步骤(0战斗中,1战斗结束)
        ENTER_TASK,             //进入任务 任务ID[|是否包含未达成的引导任务]
        EXIST_HERO_NUM,         //已激活英雄数量
        GET_CHAPTER,            //引导任务章节 章节ID|是否章节结束
        GET_ADVENTURE_CHAPTER,  //冒险关卡进度 关卡序号|是否存在
        COMMON,                 //通用条件 类型|是否满足[|参数...]
    }

    /// <summary>
    /// 通用教程触发条件
    /// </summary>
    public enum SLGTutorialConditionCommonType
    {
        NONE,
        FIRST_KILLMONSTER_WINDORC,
        DONE_CREATE_MARKET,
        DONE_CREATE_MAGICMARKET,
        DONE_CREATE_BUILDING,
        WEAR_EQUIP,
        EXIST_HERO_MERGE,
        EXIST_ASTROLOGY,
        EXIST_APPARATUS,
        EXIST_AUTOADDSOLDIER,
        EXIST_GREEN_HELMET,
        EXIST_HERO_AVAILABLE,
        EXIST_HERO_AVAILABLE_BACK,
        DONE_CHAPTER_BOX,
        DONE_CHAPTER_BOX_LAST,
        UPGRADE_CAPITAL,
        DONE_CHAPTER_PERFECT,
        UPGRADE_CRYSTAL,
        EXIST_HERO_UPGRADE_SECOND,
        EXIST_HERO_UPGRADESTAR,
        EXIST_HERO_RUNE,
        EXIST_HIGH_ARMY,
        OPEN_BORDER_AREA,
    }

    /// <summary>
    /// 教程步骤效果类型(效果串 类型:参数 的类型)
    /// </summary>
    public enum SLGTutorialEffectType
    {
        NONE,
        FIRST_ENTER_GAME,
        FIRST_ENTER_BATTLE,
        BEGIN_BATTLE,
        MEET_BOSS,
        KILL_BOSS,
        ENTER_ADVENTURE,
        ENTER_ADVENTURE_LEVEL,
        END_ADVENTURE,
        BATTLE_HIDE_FUNC,
        SHOW_EFFECT,
        MOVE_FOCUS,
        MOVE_FOCUS_BUILDING,
        SWITCH_FOCUS_IMMEDIATELY,
        TUTORIAL_DONE,
        TUTORIAL_NEXT,
        HIDE_WINDOW,
        SWITCH_STAGE_SCENE,
        RECEIVE_PROTOCOL,
    }

    /// <summary>
    /// 教程步骤的进入条件类型; 值从0连续排列(SLGTutorialStepConditionDealMgr按值索引处理器)
    /// </summary>
    public enum SLGTutorialStepConditionType
    {
        NONE,
        COMMON,
        SHOW_WINDOW,
        IN_STAGE_SCENE,
        OUT_STAGE_SCENE,
        BATTLE_RESULT,
        EXIST_ARMY_SPEEDUP,
        EXIST_BUILDING_SPEEDUP,
        EXIST_TEAM_HERO,
        GET_TEAM_HERO_NUM,
        GET_ADVENTURE_CHAPTER,
        GET_GUIDETASK_REWARD,
    }

    /// <summary>
    /// 通用教程步骤条件
    /// </summary>
    public enum SLGTutorialStepConditionCommonType
    {
        NONE,
        FIRST_KILLMONSTER_WINDORC,
        EXIST_ASTROLOGY,
        EXIST_APPARATUS,
        EXIST_AUTOADDSOLDIER,
        EXIST_RUNE,
        EXIST_GREEN_HELMET,
        EXIST_GUILD,
        BATTLE_FIGHTING,
        ASTROLOGY_AVALIBLE,
        IN_MAGICBARRACK_SOLIDERID,
        EXIST_MERGE_MULTI,
        CREATE_BUILDING_FARM,
        CREATE_BUILDING_SAWMILL,
        CREATE_BUILDING_QUARRY,
        CREATE_BUILDING_BARRACKS,
        EXIST_FARM_RESOURCE,
        EXIST_NORMAL_DRAW,
        CLICK_NORMAL_DRAW,
        CLICK_PROTOL_DRAW,
        HEROINFO_TABTYPE,
        EXIST_CITYMAP_CLOUD,
        ASTROLOGY_BEGIN,
    }

    /// <summary>
    /// 教程提示区域的取法
    /// </summary>
    public enum SLGTutorialNoticeRectType
    {
        NONE,
        MAIN_EDGE_RECT,     //主界面功能入口
        DETAIL_PATH_RECT,   //界面名:界面中的路径
        SUBITEM_RECT,       //功能入口中的子项
    }

    /// <summary>
    /// 推进教程步骤的触发方式(CONTROL_TUROTIAL_SETP消息携带)
    /// </summary>
    public enum SLGTutorialTriggerType
    {
        NONE,
        COMMON,             //通用: 点击提示区域或效果完成
        PROTOCOL,           //收到指定协议
        MOVE_FOCUS_DONE,    //镜头移动完成
    }

    /// <summary>
    /// 主界面上受解锁控制的功能入口
    /// </summary>
    public enum SLGLockFuncType
    {
        /// <summary>
        /// TutorialMgr._getLockFuncGo returns null for NONE, so asking for its screen area fails
        /// with a "no function button" warning.
        /// </summary>
        NONE,
        HERO,
        TEAM,
        /// <summary>
        /// This is the only entry that the sub-item overload of
        /// TutorialMgr.getUIRectWithLockFuncType accepts; for any other entry that overload fails.
        /// </summary>
        BACKPACK,
        GUIDE_TASK,
        DUNGEON,
        ALTAR,
        BUILDING_SHOP,
        GUILD,
        WORLD_MAP,
        MAIL,
        CHAT,
    }
}

/// <summary>
/// 异形引导遮罩中元素的位置
/// </summary>
public enum TutorialMoveMaskElementType
{
    /// <summary>
    /// This enum is declared in the global namespace, outside SLGGame, so code can use it without a
    /// using directive.
    /// </summary>
    MID,
    TOP,
    BOTTOM,
    LEFT,
    RIGHT,
}
