/*
 * Plain payload classes for messages passed around the client. Each holds public fields and, apart
 * from SpeedMsgModel and SlgMsgStarLevel, has a constructor that copies its arguments into those
 * fields with no checks or conversion. Some wrap a single primitive, vector or list; others bundle
 * ids, positions, times and flags for march, map, city, shop, guild, daily task and ranking
 * events. The five Speed*MsgModel classes inherit a shared time field from SpeedMsgModel, so that
 * value can be read through the base type whichever subclass was sent.
 */
using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;
using GC2GS;

namespace SLGGame
{
    public class SlgMsgTeamPower
    {
        /// <summary>
        /// 队伍ID
        /// </summary>
        public int teamIndex;
        /// <summary>
        /// 战斗力
        /// </summary>
        public long power;
        /// <summary>
        /// power is a long, so team power beyond the int range is carried without truncation;
        /// neither value is validated.
        /// </summary>
        public SlgMsgTeamPower(int _teamIndex, long _power)
        {
            teamIndex = _teamIndex;
            power = _power;
        }
    }
    /// <summary>
    /// 消息整数
    /// </summary>
    public class SlgMsgInt
    {
        public int value;
        public SlgMsgInt(int _value)
        {
            this.value = _value;
        }
    }

    /// <summary>
    /// 消息整数
    /// </summary>
    public class SlgMsgLong
    {
        public long value;
        public SlgMsgLong(long _value)
        {
            this.value = _value;
        }

    }

    /// <summary>
    /// 消息浮点数
    /// </summary>
    public class SlgMsgFloat
    {
        public float value;
        public SlgMsgFloat(float _value)
        {
            this.value = _value;
        }
    }


    /// <summary>
    /// 消息浮点数
    /// </summary>
    public class SlgMsgDouble
    {
        public double value;
        public SlgMsgDouble(double _value)
        {
            this.value = _value;
        }
    }

    /// <summary>
    /// 消息bool变量
    /// </summary>
    public class SlgMsgBool
    {
        public bool value;
        public SlgMsgBool(bool _value)
        {
            this.value = _value;
        }
    }

    /// <summary>
    /// 消息二维向量
    /// </summary>
    public class SlgMsgVector2
    {
        public Vector2 value;
        public SlgMsgVector2(Vector2 _value)
        {
            this.value = _value;
        }
    }

    /// <summary>
    /// 消息long型List
    /// </summary>
    public class SlgMsgListLong
    {
        /// <summary>
        /// Holds the caller's list object itself, not a copy, so changes the sender makes
        /// afterwards are seen by every receiver; value may be null.
        /// </summary>
        public List<long> value;
        public SlgMsgListLong(List<long> _value)
        {
            this.value = _value;
        }
    }
    /// <summary>
    /// 消息协议
    /// </summary>
    public class SlgMsgProtocol
    {
        /// <summary>
        /// Both ids are bytes, each from 0 to 255, so callers holding ints must narrow them before
        /// constructing.
        /// </summary>
        public byte mainId;
        public byte subId;
        public SlgMsgProtocol(byte _mainId, byte _subId)
        {
            mainId = _mainId;
            subId = _subId;
        }
    }
    /// <summary>
    /// 物品详情
    /// </summary>
    public class SlgMsgItemDetails
    {
        public bool isShow;
        public GUIWndBackpackItem item;
        /// <summary>
        /// Receivers get the same GUIWndBackpackItem instance the sender passed, not a copy.
        /// </summary>
        public SlgMsgItemDetails(bool _isShow, GUIWndBackpackItem _item)
        {
            isShow = _isShow;
            item = _item;
        }
    }

    //城市拥有兵力和兵力权重
    public class SlgMsgTeamTroopsChg
    {
        public int troopValue;
        public float weightValue;
        public SlgMsgTeamTroopsChg(int _troopValue, float _weightValue)
        {
            troopValue = _troopValue;
            weightValue = _weightValue;
        }
    }

    /// <summary>
    /// 界面创建名称
    /// </summary>
    public class SlgMsgCreateName
    {
        public CreateNameType nameType;
        public string name;
        public SlgMsgCreateName(CreateNameType _nameType,string _name)
        {
            nameType = _nameType;
            name = _name;
        }
    }

    public class SlgMsgNameCheck
    {
        public int type;
        public CheckNameResEnum checkRes;
        /// <summary>
        /// type is a plain int here, while SlgMsgCreateName uses the CreateNameType enum, so
        /// comparing the two needs a cast.
        /// </summary>
        public SlgMsgNameCheck(int _type,CheckNameResEnum _checkRes)
        {
            type = _type;
            checkRes = _checkRes;
        }
    }

    /// <summary>
    /// 队伍修改
    /// </summary>
    public class SlgMsgTeamEdit
    {
        public int heroId;
        public int slot;
        /// <summary>
        /// Parameters come slot first, the reverse of the field order; e.g. new SlgMsgTeamEdit(2,
        /// 105) sets slot 2 and heroId 105.
        /// </summary>
        public SlgMsgTeamEdit(int _slot, int _heroId)
        {
            heroId = _heroId;
            slot = _slot;
        }
    }

    /// <summary>
    /// 行军状态改变
    /// </summary>
    public class SlgMsgMarchMyStageChg
    {
        public int teamId;
        public int stageType;
        public int stageTime;
        /// <summary>
        /// The three ints are stored exactly as given; the stage type and time are not interpreted
        /// here.
        /// </summary>
        public SlgMsgMarchMyStageChg(int _teamId, int _stageType, int _stageTime)
        {
            teamId = _teamId;
            stageType = _stageType;
            stageTime = _stageTime;
        }
    }

    /// <summary>
    /// 行军速度持续到什么时候
    /// </summary>
    public class SlgMsgMarchMySpeedManageChg
    {
        public int teamID;
        public int overTime;
        /// <summary>
        /// The field is named teamID here but teamId in SlgMsgMarchMyStageChg, so code handling
        /// both must use each spelling.
        /// </summary>
        public SlgMsgMarchMySpeedManageChg(int _teamID, int _overTime)
        {
            teamID = _teamID;
            overTime = _overTime;
        }
    }

    //行军速度改变
    public class SlgMsgMarchMySpeedChg
    {
        public MarchInfo marchInfo;
        public int overTime;
        /// <summary>
        /// The MarchInfo object travels by reference alongside the int overTime.
        /// </summary>
        public SlgMsgMarchMySpeedChg(MarchInfo _marchInfo, int _overTime)
        {
            marchInfo = _marchInfo;
            overTime = _overTime;
        }
    }

    //军旗改变
    public class SlgMsgFlag
    {
        public long playerID;
        public int posX;
        public int posY;
        public bool isShow;
        /// <summary>
        /// The parameter _playerId is stored in playerID, and posX and posY are integer
        /// coordinates, unlike the float positions in SlgMsgPosition.
        /// </summary>
        public SlgMsgFlag(long _playerId, int _posX, int _posY, bool _isShow)
        {
            playerID = _playerId;
            posX = _posX;
            posY = _posY;
            isShow = _isShow;
        }
    }

    //士兵和英雄选择改变
    public class SlgMsgSoliderSelectChg
    {
        public int HeroID;
        public int SoliderID;
        public bool Lock;
        /// <summary>
        /// Field names are capitalised, unlike the other payloads; Lock takes the third argument.
        /// </summary>
        public SlgMsgSoliderSelectChg(int _heroID, int _soliderID, bool _lock)
        {
            HeroID = _heroID;
            SoliderID = _soliderID;
            Lock = _lock;
        }
    }
    //盾牌
    public class SlgMsgShield
    {
        public long playerID;
        public int posX;
        public int posY;
        public bool shieldType;
        /// <summary>
        /// shieldType is a bool despite its name, so it carries only two states.
        /// </summary>
        public SlgMsgShield(long _playerId, int _posX, int _posY, bool _shieldType)
        {
            playerID = _playerId;
            posX = _posX;
            posY = _posY;
            shieldType = _shieldType;
        }
    }
    /// <summary>
    /// 屏幕坐标
    /// </summary>
    public class SlgMsgPosition
    {
        public float posX;
        public float posY;

        /// <summary>
        /// Coordinates are floats and are stored without rounding.
        /// </summary>
        public SlgMsgPosition(float _posX, float _posY)
        {
            posX = _posX;
            posY = _posY;
        }
    }

    //资源点存储量
    public class SlgMsgResStore
    {
        public float posX;
        public float posY;
        public float value;
        /// <summary>
        /// Position and stored amount are all floats and are copied as given.
        /// </summary>
        public SlgMsgResStore(float _posX, float _posY, float _value)
        {
            posX = _posX;
            posY = _posY;
            value = _value;
        }
    }

    //格子changetime
    public class SlgMsgGrid
    {
        public int cityId;
        public int gridId;
        /// <summary>
        /// The city id comes first and the grid id second, matching the field order.
        /// </summary>
        public SlgMsgGrid(int _cityId, int _gridId)
        {
            cityId = _cityId;
            gridId = _gridId;
        }
    }
    //战斗特效消息
    public class SlgMsgMarchFightsfx
    {
        public Vector2 severPos;
        public Vector3 clientPos;
        /// <summary>
        /// The server position is a Vector2 and the client position a Vector3; both are stored as
        /// passed, with no conversion between them.
        /// </summary>
        public SlgMsgMarchFightsfx(Vector2 _severPos, Vector3 _clientPos)
        {
            severPos = _severPos;
            clientPos = _clientPos;
        }
    }
    //服务端发送状态速度消息
    public class SlgMsgSpeedChange
    {
        public long playerID;
        public int teamID;
        public float speed;
        public int overTime;
        public int stageX;
        public int stageY;
        /// <summary>
        /// The six values are copied in argument order; speed is a float, while overTime and the
        /// stage coordinates are ints.
        /// </summary>
        public SlgMsgSpeedChange(long _playerID, int _teamID, float _speed, int _overTime, int _stageX, int _stageY)
        {
            playerID = _playerID;
            teamID = _teamID;
            speed = _speed;
            overTime = _overTime;
            stageX = _stageX;
            stageY = _stageY;
        }
    }
    //城市建筑状态变化
    public class FixBuildingMsgModel
    {
        public CityBuildingState state;
        public int id;
        /// <summary>
        /// The building state comes first and the id second.
        /// </summary>
        public FixBuildingMsgModel(CityBuildingState _state, int _id)
        {
            state = _state;
            id = _id;
        }
    }
    //加速消息基类
    public class SpeedMsgModel
    {
        /// <summary>
        /// Base for the five Speed*MsgModel payloads. It has no constructor of its own, so each
        /// subclass sets time in its constructor.
        /// </summary>
        public long time;
    }
    //城市建筑
    public class SpeedBuildingMsgModel : SpeedMsgModel
    {
        public BaseBuildingModel info;
        /// <summary>
        /// The time goes into the inherited base field and the building model reference into info;
        /// the sibling classes below follow the same pattern with their own model types.
        /// </summary>
        public SpeedBuildingMsgModel(long _time, BaseBuildingModel _model)
        {
            time = _time;
            info = _model;
        }
    }
    //装置
    public class SpeedApparatusMsgModel : SpeedMsgModel
    {
        public ApparatusItemModel info;
        public SpeedApparatusMsgModel(long _time, ApparatusItemModel _model)
        {
            time = _time;
            info = _model;
        }
    }
    //科技
    public class SpeedScienceMsgModel : SpeedMsgModel
    {
        public ScienceItemModel info;
        public SpeedScienceMsgModel(long _time, ScienceItemModel _model)
        {
            time = _time;
            info = _model;
        }
    }
    //星象
    public class SpeedAstrologyMsgModel : SpeedMsgModel
    {
        public AstrologyItemModel info;
        public SpeedAstrologyMsgModel(long _time, AstrologyItemModel _model)
        {
            time = _time;
            info = _model;
        }
    }
    //晶体
    public class SpeedCrystalMsgModel : SpeedMsgModel
    {
        public CrystalItemModel info;
        public SpeedCrystalMsgModel(long _time, CrystalItemModel _model)
        {
            time = _time;
            info = _model;
        }
    }
    //英雄升星和突破
    public class SlgMsgStarLevel
    {
        /// <summary>
        /// There is no constructor, so senders fill both fields by assignment or an object
        /// initializer; each stays 0 until set.
        /// </summary>
        public int heroId;
        public int starLevel;
    }

    //商品购买成功与否0燃料  其他商品ID
    public class SlgMsgBuyGoods
    {
        public int goodsId;
        public int specialGiftId;
        /// <summary>
        /// goodsId is the first argument and specialGiftId the second.
        /// </summary>
        public SlgMsgBuyGoods(int _goodsId, int _specialGiftId)
        {
            goodsId = _goodsId;
            specialGiftId = _specialGiftId;
        }
    }
    //商店是否锁定
    public class SlgMsgGoodsLock
    {
        public int goodsId;
        public bool isLock;

        /// <summary>
        /// Carries one goods id and its lock flag.
        /// </summary>
        public SlgMsgGoodsLock(int _goodsId, bool _isLock)
        {
            goodsId = _goodsId;
            isLock = _isLock;
        }
    }

    //联盟成员列表更新
    public class SlgMsgUpdateMemberList
    {
        /// <summary>
        /// 是否是职位变更
        /// </summary>
        public bool isJobChange;
        /// <summary>
        /// 是否是自己
        /// </summary>
        public bool isMySelf;
        /// <summary>
        /// 是否是盟主
        /// </summary>
        public bool isPrePresident;

        /// <summary>
        /// The arguments map one to one, in order, onto the three flags.
        /// </summary>
        public SlgMsgUpdateMemberList(bool _isJobChange, bool _isMyself, bool _isPrePresident)
        {
            isJobChange = _isJobChange;
            isMySelf = _isMyself;
            isPrePresident = _isPrePresident;
        }
    }
    //每日任务数据变更
    public class SlgMsgDailyRefresh
    {
        public DailyRefreshValueType type;
        public int value;
        /// <summary>
        /// The enum says which daily value changed, and value holds its new int.
        /// </summary>
        public SlgMsgDailyRefresh(DailyRefreshValueType _type, int _value)
        {
            type = _type;
            value = _value;
        }
    }
    //繁荣度数值更新
    public class SlgMsgUserProsperity
    {
        public float curValue;
        public float totalValue;
        public long power;
        /// <summary>
        /// curValue and totalValue are floats and power is a long. No ratio is computed here, so
        /// any percentage, e.g. 30 of 120 giving 25%, is left to the receiver.
        /// </summary>
        public SlgMsgUserProsperity(float _curValue, float _totalValue, long _power)
        {
            curValue = _curValue;
            totalValue = _totalValue;
            power = _power;
        }
    }

    //战力值改变
    public class SlgMsgPlayerPower
    {
        public long oldValue;
        public long curValue;
        /// <summary>
        /// Carries both the old and the current power, so the change can be derived by subtraction;
        /// e.g. old 1000 and current 1250 give a gain of 250.
        /// </summary>
        public SlgMsgPlayerPower(long _oldValue, long _curValue)
        {
            oldValue = _oldValue;
            curValue = _curValue;
        }
    }

    //tutorial 触发消息 
    public class SlgMsgTutorialTriggerType
    {
        public SLGTutorialTriggerType type;
        /// <summary>
        /// Wraps a single trigger type value.
        /// </summary>
        public SlgMsgTutorialTriggerType(SLGTutorialTriggerType _type)
        {
            type = _type;
        }
    }
    //全局服排行榜
    public class SlgMsgRankSystem
    {
        public int ownerRank;
        public List<GC2GS_PlayerRankInfo> recordList;
        /// <summary>
        /// recordList is the caller's list object, not a copy, and ownerRank is kept separately
        /// from it.
        /// </summary>
        public SlgMsgRankSystem(int _ownerRank, List<GC2GS_PlayerRankInfo> _recordList)
        {
            ownerRank = _ownerRank;
            recordList = _recordList;
        }
    }
    //联盟排行榜
    public class SlgMsgRankGuildSystem
    {
        public int ownerRank;
        public List<GC2GS_GuildRankInfo> recordList;
        /// <summary>
        /// As with the player ranking, recordList is shared with the caller rather than copied.
        /// </summary>
        public SlgMsgRankGuildSystem(int _ownerRank, List<GC2GS_GuildRankInfo> _recordList)
        {
            ownerRank = _ownerRank;
            recordList = _recordList;
        }
    }
}
