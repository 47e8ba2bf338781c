namespace SLGGame
{
    /// <summary>
    /// Message identifiers for the event bus. Every member carries an explicit value, so line order
    /// never decides a number. C# accepts two members with the same value without complaint. A
    /// switch that names both then fails to compile, and ToString may return either name. Every
    /// value from 0 to 287 is already in use, so a new message starts at 288.
    /// </summary>
    public enum SlgMsgType
    {
        /// <summary>
        /// None = 0 is also what a default or unset SlgMsgType holds.
        /// </summary>
        None = 0,
        //公共执行类消息
        UPDATE = 1, //游戏循环
        TimerInSecond = 2, //每秒定时器
        ON_PLAYER_INFO_CHANGE = 3, //玩家属性变化
        ApplicationPauseFalse = 4, //手机回到程序
        RECEIVE_PROTOCOL = 5, //解包一条协议
        GET_KEY_DOWN_ENTER = 6, // 监听到回车键
        /// <summary>
        /// CLICK_UI = 7 and UI_CLICK = 279 are separate messages despite the similar names.
        /// </summary>
        CLICK_UI = 7, //点击UI
        UPDATE_NOTICE = 8, //跑马灯
        UPDATE_ITEM_DETAILS = 9, //更新道具详情
        UPDATE_ITEM_MERGE = 10, //更新道具合成
        ON_GRADES_INFO_UPDATE = 11, //排行榜更新
        UPDATE_PLAYER_STRENGTH = 12, //更新角色战力
        UPDATE_PLAYER_POWER = 13, //更新角色朋友
        UPDATE_PLAYER_TOPPOWER = 14, //更新角色巅峰战力
        ON_PLAYER_STATE_CHANGE = 15, //玩家状态变化
        UPDATE_STAGE_VIEW = 16, //更新场景视图显示
        UPDATE_LANGUAGE = 17, //更新语言

        //玩家建筑相关
        CITYBUILD_FIXBUILDING = 18, //修建主城外墙
        SELECT_REQUIRE_BUILDING = 19, //请求选中建筑
        CREATE_BUILDING_CALLBACK = 20, //建造建筑
        UPGRADE_BUILDING_CALLBACK = 21, //升级建筑
        BUILDING_LEVEL_CHANGE = 22, //升级建筑 等级变化
        CANCEL_UPGRADEBUILDING_CALLBACK = 23, //取消升级建筑
        REFRESH_APPARATUS_CALLBACK = 24, //刷新兵工厂
        UPGRADE_APPARATUS_CALLBACK = 25, //升级兵工厂
        CANCEL_APPARATUS_CALLBACK = 26, //取消升级兵工厂
        REFRESH_SCIENCE_CALLBACK = 27, //刷新科技
        UPGRADE_SCIENCE_CALLABCK = 28, //升级科技
        CANCEL_SCIENCE_CALLBACK = 29, //取消升级科技
        REFRESH_ASTROLOGY_CALLBACK = 30, //刷新占星台
        UPGRADE_ASTROLOGY_CALLABCK = 31, //升级占星台
        CANCEL_ASTROLOGY_CALLABCK = 32, //取消升级占星台
        MANAGE_BUILDING_CALLBACK = 33, //拆除建筑
        CANCEL_MANAGE_BUILDING_CALLBACK = 34, //取消拆除建筑
        LOAD_MAP_END = 35, //加载地图完成

        //道具消除时间
        SPEED_BUILDING_CALLBACK = 36, //道具消除 建筑升级
        SPEED_RECRUITORCURE_CALLBACK = 37, //道具消除 征兵和治疗
        SPEED_APPARATUS_CALLBACK = 38, //道具消除 兵器升级
        SPEED_SCIENCE_CALLBACK = 39, //道具消除 科技升级
        SPEED_ASTROLOGY_CALLBACK = 40, //道具消除 占星台升级
        SPEED_WALLHP_CALLBACK = 41, //道具消除 城墙耐久恢复
        SPEED_CRYSTALL_CALLBACK = 42, //道具消除 城墙水晶储存
        SPEED_FORGE_CALLBACK = 43, //道具消除 装备制作
        SPEED_PUBTASK_CALLBACK = 44, //道具消除 酒馆任务时间

        MOVE_CAMERABUILDING_CALLBACK = 45, //刷新场景建筑切换视角

        UPDATE_ARMYQUEUE_CALLBACK = 46, //升级军势队列


        UPGRADE_WALLINFO_CALLBACK = 47, //更新城墙信息
        UPGRADE_PROSPERITY_CALLBACK = 48, //升级繁荣度
        UPGRADE_TALENT_CALLBACK = 49, //升级你天赋成功
        RESET_PLAYERECONOMICSSKILL_CALLBACK = 50, //重置玩家经济天赋
        RESET_PLAYERESTRATEGYSKILL_CALLBACK = 51, //重置玩家战略天赋
        RECHANGE_HEADICON_CALLBACK = 52, //更改玩家头像成功响应

        UPDATE_MAIN_OPENED = 53, //主界面打开
        UPDATE_LEVELUPWIN_CLOSED = 54, //升级界面关闭

        UPDATE_CITY_FIRE_CALLBACK = 55, //灭火设置返回
        UPDATE_CITY_FIRE = 56, //火灾

        MOVE_CAMERA_FOCUS_DOWN = 57, //摄像机镜头下移 用于显示选中UI

        CITYMAP_UNLOCK_STATE_CHANGE = 58, //主城解锁状态更新
        UPDATE_SETJOB_SELECT = 59, //选择了某个小人的角色
        /// <summary>
        /// Declared beside 59 but valued 226, filling the slot between TimerCompleted = 225 and
        /// UPDATE_BUFF_ADDTIME = 227. Moving this line does not change its value.
        /// </summary>
        UPDATE_SETJOB_LIST = 226, //刷新一批小人的角色


        ////////////////////////////////////////玩家基本数值
        UPDATE_CURRENCY_DIAMOND = 60, //钻石更新
        UPDATE_CURRENCY_GOLD = 61, //全银币
        UPDATE_CURRENCY_GOLD_S = 62, //当前城市银币
        UPDATE_CURRENCY_IRON = 63, //全精铁
        UPDATE_CURRENCY_IRON_S = 64, //当前城市精铁
        UPDATE_CURRENCY_WOOD = 65, //全木材
        UPDATE_CURRENCY_WOOD_S = 66, //当前城市木材
        UPDATE_CURRENCY_STONE = 67, //全石料
        UPDATE_CURRENCY_STONE_S = 68, //当前城市石料
        UPDATE_CURRENCY_GRAIN = 69, //全粮食
        UPDATE_CURRENCY_GRAIN_S = 70, //当前城市粮食
        UPDATE_CURRENCY_HEROSTIVE = 71, //英雄体力
        UPDATE_CURRENCY_WarToken = 72, //战争令
        UPDATE_CURRENCY_HuntToken = 73, //狩猎令
        UPDATE_CURRENCY_Energy = 74, //能量值
        UPDATE_CURRENCY_GUILDCURRENCY = 75, //公会币
        UPDATE_CURRENCY_MEDAL = 76, //军勋
        CHANGE_BUILDING_BUBBLE = 77, //检查建筑气泡
        COLLECT_RESOURCES_NOTIFY = 78, //领取资源通知

        //建筑中生产建造相关
        UPDATE_SOLDIER_NUM = 79, //士兵个数变化，现只表征 未升级城墙情况下 创建OtherBattleDynamicInfo

        //玩家产出
        UPGRADE_RESOURCESOUTPUT_CALLBACK = 80, //升级资源产出
        UPGRADE_WALLHPOUTPUT_CALLBACK = 81, //升级城墙生命恢复速度
        UPGRADE_CRYSTALOUTPUT_CALLBACK = 82, //升级城墙水晶储存
        UPGRADE_RECOVERSTATE_CALLBACK = 83, //升级满血buff

        //英雄
        SELECT_HERO_CHANGE = 84, //英雄切换
        SELECT_TEAM_CHANGE = 85, //队伍切换
        UPDATE_HERO_LEVEL = 86, //武将等级刷新
        UPDATE_HERO_STARLEVEL = 87, //武将星级刷新
        UPDATE_TEAMTROOPS_CHANGE = 88, //队伍加载英雄
        UPDATE_HERO_ACTIVE = 89, //英雄信息刷新
        UPDATE_HERO_RUNELIST = 90, //符文更新
        UPDATE_HERO_EQUIP_DETAIL = 91, //装备更新
        UPDATE_HERORUNE_ITEM = 92, //单个符文更新
        UPDATE_EQUIP_INFO = 93, //获取装备数据
        UPDATE_EQUIP_LIST_DEL = 94, //删除装备单个数据
        UPDATE_EQUIP_BODY = 95, //装备一个装备
        UPDATE_ARTIFACT_FORGE = 96, //神器打造
        UPDATE_ARTIFACT_FORGE_END = 97, //神器加速
        UPDATE_ARTIFACT_UPGRADE = 98, //神器升级
        UPDATE_BOOKMARK = 99, //收藏状态更新

        //玩家信息
        UPDATE_PLAYER_LEVELUP = 100, //玩家升级
        UPDATE_PLAYER_VIPLEVELUP = 101, //玩家VIP升级
        UPDATE_PLAYER_CITYPOS = 102, //玩家主城位置
        UPDATE_PLAYER_GUILD_CHANGE = 103, //加入退出公会
        UPDATE_PLAYER_VIPEXPTIP = 104, //提示VIPEXP不足

        GET_OTHERPLAYER_INFO = 105, //获取其他玩家信息
        GET_NAMEPLAYER_INFO = 106, //通过名字获取数据

        UPDATE_CREATE_NAME = 107, //创建名字返回消息

        UPDATE_NAME_CHECK = 108, //检查名字是否合法消息
        UPDATE_PLAYER_BIND = 109, //玩家绑定

        GET_RES_INFO = 110, //获取资源信息

        GET_PLAYER_PROSPERITY = 111, //获取玩家角色大致信息

        DONE_MOVE_WORLDMAPCAMERA = 112, //处理完 Camera.main Move

        DONE_SIMULATE_MONSTER = 113, //模拟副本完成
        DONE_SIMULATE_RESOURCE = 114, //模拟采集完成

        UPDATE_MONSTER_REFRESH_TIME = 115, //野怪刷新

        GET_GOLD_INFO = 116, //获取可映射矿信息

        UPDATE_GOLD_INFO = 117, //刷新金矿信息 映射显示金矿饼

        UPDATE_SPYON = 118, //监视玩家更新
        UPDATE_SPIEDON = 119, //被监视玩家更新
        UPDATE_USER_BESPIED = 120, //玩家被侦查更新
        UPDATE_RESOURCE_BESPIED = 121, //被采集点被侦查更新

        UPDATE_WORLDCITY_CITYINFO = 122, //更新大地图王城信息
        UPDATE_WORLDCITY_GRIDINFO = 123, //更新大地图王城信息
        UPDATE_WORLDCITY_WALLDURABLE = 124, //更新大地图王城城墙等级
        UPDATE_WORLDCITY_STATE = 125, //王城开关
        UPDATE_WORLDCITY_RANK = 126, //更新王城排名
        GET_WORLDCITY_INFO = 127, //获取王城信息函数
        UPDATE_MINIMAP_SCALE = 128, //更新小地图大小
        UPDATE_WORLDCITY_STATETYPE = 129, //更新王城状态
        UPDATE_WORLDCITY_AWARD = 130, //更新王城产出奖励
        UPDATE_WORLDCITY_HEGEMONY = 131, //更新日霸主
        UPDATE_WORLDCITY_HEGEMONY_REWARD = 132, //更新日霸主奖励
        UPDATE_WORLDCITY_HEGEMONY_OPEN = 133, //更新日霸主奖励
        UPDATE_SERVER_KING = 134, //更新服务器王更新

        UPDATE_PLAYER_TITLE = 135, //更新玩家头衔
        UPDATE_GUILD_TITLE = 136, //更新公会头衔

        UPDATE_COUNTRY_ANNOUCE = 137, //更新国政令

        UPDATE_SEARCH_PLAYER = 138, //更新搜索结果

        UPDATE_MARCH_FIGHTSFX = 139, //更新行军效果显示
        UPDATE_MARCH_START = 140, //更新行军开始
        UPDATE_MARCH_STAGECHG = 141, //更新行军状态变化
        UPDATE_MARCH_SPEEDCHG = 142, //更新行军速度变化
        UPDATE_MARCH_SHOWSTART = 143, //更新行军显示路线
        UPDATE_MARCH_MYSTAGECHG = 144, //更新自己行军状态变化
        UPDATE_MARCH_MYSPEEDCHG = 145, //更新自己行军速度变化
        /// <summary>
        /// Has the same description as 145 but is a distinct value, so the two must be handled
        /// separately.
        /// </summary>
        UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE = 146, //更新自己行军速度变化
        UPDATE_MARCH_COLLECTIONCHG = 147, //更新自己行军采集状态变化
        UPDATE_MARCH_MYCANCELCHG = 148, //更新自己行军撤销状态变化
        UPDATE_MARCH_SHIELDSTATECHG = 149, //更新行军遭遇敌方保护状态变化
        UPDATE_MARCH_DELETE = 150, //更新行军删除
        UPDATE_MARCH_DELETEALL = 151, //更新行军全部删除
        UPDATE_MARCH_INVADE = 152, //更新行军来袭(只改变之前行军包含该部队的状态)
        GET_MARCH_INVADE = 153, //查看行军来袭

        UPDATE_SKILL_RELEASE = 154, //更新放主动技停止目标操作

        UPDATE_MAIL_ALL = 155, //更新邮件
        UPDATE_MAIL_MAINTYPE = 156, //更新邮件大类
        UPDATE_MAIL_UNREADNUM = 157, //更新邮件未读数
        UPDATE_MAIL_READ = 158, //更新邮件已读
        UPDATE_MAIL_Collect = 159, //更新邮件收藏
        UPDATE_MAIL_RecReward = 160, //更新邮件奖励
        ON_ADD_MAIL = 161, //新邮件的添加

        UPDATE_CHAT_ALL = 162, //更新聊天
        UPDATE_CHAT_Channel = 163, //更新聊天频道
        UPDATE_CHAT_REDICON = 164, //更新聊天城镇红点
        UPDATE_CHAT_WORLDTIME = 165, //更新聊天世界时间
        UPDATE_CHAT_HORSERACELAMP = 166, //更新跑马灯聊天
        WAIT_FOR_TRANSLATE = 167, //等待翻译完成

        UPDATE_TEAM_SOLIDERSELECTCHG = 168, //更新兵选择状态变化
        UPDATE_TEAM_SOLIDERALLSELECTCHG = 169, //更新兵全选状态变化
        UPDATE_TEAM_ARRANGESELECT = 170, //更新阵法选择状态变化
        UPDATE_TEAM_ORDNANCECHG = 171, //更新武器状态变化
        UPDATE_TEAM_SINGLESOLIDER = 172, //更新单兵状态变化
        UPDATE_TEAM_ASTROLOGYSELECT = 173, //更新将令选择状态变化
        UPDATE_TEAM_FIGHTPOWER = 174, //更新队伍战力状态变化
        UPDATE_TEAM_PLAYERFIGHTPOWER = 175, //更新队伍玩家战力状态变化
        UPDATE_TEAM_ASTROLOGYCHGONE = 176, //更新星盘一将令状态变化
        UPDATE_TEAM_ASTROLOGYCHGTWO = 177, //更新星盘二将令状态变化
        UPDATE_HALO_SELECTCHG = 178, //更新光环状态变化
        UPDATE_TEAM_REFRESHMYGARRISON = 179, //队伍更新自己的驻防队伍
        UPDATE_TEAM_SELECTBATTLESLOT = 180, //选择了关卡插槽
        UPDATE_TEAM_SELECTBATTLEAPPARATUS = 181, //选择了关卡兵器插槽
        UPDATE_TEAM_OPENBATTLEAPPARATUS = 182, //尝试打开兵器插槽
        UPDATE_TEAM_SELECTOPENBATTLE = 183, //选择可以开启的插槽(主界面蓝色)
        UPDATE_TEAM_SELECTCLOSEDBATTLE = 184, //选择不可以开启的插槽(主界面灰色)
        UPDATE_TEAM_TEAMINTOBATTLE = 185, //部队打入战斗中
        UPDATE_TEAM_TEAMOUTBATTLE = 186, //部队退出战斗
        UPDATE_TEAM_AUTOMATICWEAPON = 187, //一键配武器

        UPDATE_SHOP_REFRESHTIMES = 188, //商店刷新次数
        UPDATE_SHOP_REFRESHDIATIMES = 189, //商店钻石刷新次数
        UPDATE_SHOP_GOODSLIST = 190, //商店更新列表
        UPDATE_SHOP_GOODS = 191, //商店更新单个物品
        UPDATE_SHOP_LOCK = 192, //商店更新锁定状态
        UPDATE_SHOP_REDICON = 193, //商店更新红点
        UPDATE_SHOP_MERCHANTMAN = 194, //更新商人

        UPDATE_CREATE_GUILD_FLAG = 195, //公会图标选择
        UPDATE_CREATE_GUILD_LANG = 196, //公会语言选择

        UPDATE_GUILD_INTERAL_ANN = 197, //公会内部公告
        UPDATE_GUILD_EXTERAL_ANN = 198, //公会外部公告
        UPDATE_GUILD_APPLY_MODE = 199, //公会申请模式

        UPDATE_GUILD_APPLY_MEMBER_LIST = 200, //公会成员管理
        UPDATE_GUILD_MEMBER_LIST = 201, //公会成员管理
        UPDATE_GUILD_JOB_CHANGE = 202, //公会职务修改

        UPDATE_GUILD_HELP_LIST = 203, //公会求助
        UPDATE_GUILD_PROSPERITY = 204, //公会繁荣度

        GUILD_ENTER = 205, //加入服务器公会管理器
        GUILD_EXIT = 206, //离开服务器公会管理器

        GUILD_UPDATE_JOIN = 207, //游戏部分位置数据更新

        GUILD_APPLYED = 208, //玩家申请成功并未加入
        GUILD_APPLYED_CANCEL = 209, //玩家撤销被拒绝或撤销
        GUILD_INVITE_REJECT = 210, //玩家拒绝公会邀请
        GUILD_INVITE = 211, //公会邀请
        GUILD_UPDATE_CITY_UPGRADE = 212, //公会城市升级

        GUILD_UPDATE_DAILYTASK = 213, //更新每日任务
        GUILD_UPDATE_DAILYTASKREC = 214, //更新任务领取进度

        GUILD_CHECK_INFO = 215, //获取其他玩家信息

        GUILD_UPDATE_GIFT = 216, //更新礼物盒子
        GUILD_UPDATE_RED = 217, //更新公会各玩家红点
        GUILD_UPDATE_PUSH = 218, //其他玩家推送 --- 其他有长消息用
        GUILD_GIFT_GET = 219, //自己收到礼物推送

        GUILD_ADD_NEW_CITY = 220, //城镇-增加新的城

        UPDATE_GUILD_PUBTASK = 221, //发布任务更新

        UPDATE_GUILD_PUBTASK_ADD = 222, //酒馆增加一个任务

        UPDATE_HERO_SELECTED_ADD = 223, //被选择英雄增加
        UPDATE_HERO_SELECTED_DEL = 224, //被选择英雄扣除

        TimerCompleted = 225, //当前时间定时器完成

        UPDATE_BUFF_ADDTIME = 227, //BUFF增加时间
        UPDATE_BUFF_TIME = 228, //BUFF刷新时间

        UPDATE_COUNT = 229, //各渠道数量更新

        UPDATE_LEVEL_CHALLENGE_TIMES = 230, //关卡挑战次数更新

        UPDATE_GET_CHAPTER_REWARDS = 231, //章节奖领取回调

        UPDATE_DAILY_REFRESH_VALUE_CHANGED = 232, //每日刷新随机值变化

        UPDATE_DAILY_REFRESH_RESET = 233, //每日刷新重置通知

        UPDATE_TASK = 234, //任务更新

        UPDATE_MAINLINE_TASK = 235, //任务更新
        UPDATE_ACTIVITY_TASK = 236, //活动任务刷新
        UPDATE_GUIDE_TASK = 237, //引导任务刷新

        UPDATE_TASK_BOX = 238, //任务宝箱更新
        UPDATE_TASK_ACTIVITY = 239, //任务活跃度更新

        UPDATE_MAIN_TASK_RECIEVE = 240, //任务领奖
        UPDATE_ROAD_TO_CONQUEST = 241, //通往征服系统更新
        UPDATE_DRAW = 242, //抽卡结果

        SELECT_REFMAPOBJECT = 243, //地图物体被选择

        ///////////////////战斗
        UPDATE_FIGHT_START = 244, //开始战斗
        UPDATE_FIGHT_OVERUPGRADESOUND = 245, //影响升级音效
        UPDATE_FIGHT_SKILLSOUND = 246, //影响技能释放音效
        UPDATE_REPORT_START = 247, //开始战斗报告表现

        ACTIVITY_ADD = 248, //增加活动
        ACTIVITY_DEL = 249, //删除活动
        ACTIVITY_CLICK_RED = 250, //更新活动点击红点
        ACTIVITY_INFERNAL = 251, //更新活动终极挑战通用
        ACTIVITY_SINGLE = 252, //更新活动单人竞技通用
        ACTIVITY_HUNT = 253, //更新活动狩猎通用
        ACTIVITY_CYCLE = 254, //更新活动杀敌积分通用
        ACTIVITY_PUBTASK = 255, //活动任务酒馆红点
        ACTIVITY_DRAW = 256, //活动抽卡
        ACTIVITY_DRAW_DOOR = 257, //活动抽卡次数
        ACTIVITY_DRAW_UPDATE = 258, //活动抽卡数据更新
        ACTIVITY_DRAW_REWARD_INDEX = 259, //领取奖励
        ACTIVITY_DRAW_SCORE = 260, //活动抽卡通用积分
        ACTIVITY_EXCHANGE = 261, //联盟兑换红点
        ACTIVITY_SHOP = 262, //限时礼包红点

        TRIGGER_TUTORIAL = 263, //触发教学引导
        SET_TUTORIAL_DONE = 264, //设置单个教学完成
        COMPLETE_ALL_TUTORIAL = 265, //完成全部教学
        RESET_ALL_TUTORIAL = 266, //重置所有教学
        QUIT_CURRENT_TUTORIAL = 267, //退出当前引导
        CONTROL_TUROTIAL_SETP = 268, //控制教学步骤
        TUTORIAL_DEAL_NEXT_STEP_BUTTON = 269, //教学点击处理下一步按钮

        RANK_SYSTEM = 270,  //排行
        RANK_GUILD_SYSTEM = 271,    //公会排行

        //教学
        TUTORIAL_FILL_ENERGY = 272,  //补充能量
        TUTORIAL_CLEAR_DEBUFF = 273, //状态清除
        TUTORIAL_PLAY_ASTROLOGY = 274, //触发星盘
        TUTORIAL_ASTROLOGY_AVALIBLE = 275, //星盘可施放
        TUTORIAL_ASTROLOGY_END = 276, //星盘施法完成
        TUTORIAL_ENTER_ADVENTURE = 277,  //进入探险
        TUTORIAL_END_ADVENTURE = 278, //通关探险


        //成就更新
        UI_CLICK = 279,

        TYPEWRITER_END = 280, //打字机结束

        FORCEOFFLINENOTICE = 281, //强行踢下线通知
        RECONNECTED = 282, //socket已重连

        Update_Arena_Bronze = 283,  //钮币数量
        Update_Arena_RecordRedpoint = 284, //竞技场记录红点

        UpdateItemUse = 285, // 更新道具使用
        UpdateBackgroundDownloadProgress = 286, // 资源进行中
        /// <summary>
        /// This is the highest value in use, so the next new message takes 288.
        /// </summary>
        UpdateBackgroundDownloadComplete = 287, // 资源处理完成
    }

    /// <summary>
    /// Marked Obsolete, so every reference compiles with a warning that points to SlgUIMgr. The
    /// values 0–2 still compile and work.
    /// </summary>
    [System.Obsolete("此类型弃用,使用SlgUIMgr控制UI上下文")]
    public enum WindowObjType
    {
        None = 0,
        Show = 1,
        Hide = 2,
    }

    /// <summary>
    /// Nine anchors in rows of three: value / 3 gives the row (0 bottom, 1 middle, 2 top), e.g.
    /// TopLeft = 7 → row 2. Order within a row is not uniform: the bottom row starts with Bottom,
    /// the middle row with Left.
    /// </summary>
    public enum UGUISide
    {
        Bottom = 0,
        BottomLeft = 1,
        BottomRight = 2,
        Left = 3,
        Center = 4,
        Right = 5,
        Top = 6,
        TopLeft = 7,
        TopRight = 8,
    }

    /// <summary>
    /// Only None is numbered and the rest count up from 1, so DefaultCallBack = 1 and Visit = 7.
    /// Inserting a member renumbers everything after it.
    /// </summary>
    public enum ViewMarchingType
    {
        None = 0,
        DefaultCallBack,//默认游戏默认返回
        ResCallBack,//采集点返回
        CityCallBack,//主城返回
        WorldCityCallBack,//王城返回
        FightLevel,//关卡返回
        MyCityWallInfo,//空闲兵力
        Visit//走寻 才交锁定标签页
    }

    /// <summary>
    /// There is no None member and no initializers, so HelpDefense = 0 and a default WallItemType
    /// reads as HelpDefense.
    /// </summary>
    public enum WallItemType
    {
        HelpDefense,//援助防守道具
        MyselfDefense,//自己防守道具
        WallDurable,//城墙耐久
    }
}
