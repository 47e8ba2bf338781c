namespace SLGGame
{
    /// <summary>
    /// Values are explicit and run without gaps from 0 to 28. NONE is the default, and a new timer
    /// needs 29 or higher to avoid sharing a number.
    /// </summary>
    public enum TimerTypeEnum
    {
        NONE = 0,
        BLDG_UPGRADE = 1, //建筑升级倒计时
        BARRACKS_RECRUIT = 2, //兵营征兵倒计时
        HOSPITAL_CURE = 3, //医院治疗倒计时
        BLDG_BUILD = 4, //建筑建造倒计时
        WORLD_RESOURCE_COLLECT = 5, //世界资源收集倒计时
        GOLD_MINE_PRODUCE = 6, //金币产出倒计时
        WOOD_PRODUCE = 7, //木柴产出倒计时
        STONE_PRODUCE = 8, //石料产出倒计时
        IRON_PRODUCE = 9, //铁矿产出倒计时
        GRAIN_PRODUCE = 10, //粮食产出倒计时
        Energy_Restore = 11, //能量值恢复
        WarToken_Restore = 12, //战争令恢复
        HuntToken_Restore = 13, //狩猎令恢复
        CityOpenShield = 14, //州府开启护盾
        Ordnance_ApparatusUp = 15, //兵器工厂升级
        Castle_Prosperity = 16, //州府繁荣
        Institute_Study = 17, //学院科学研究
        PetSchool_AstologyUp = 18, //星相台科技升级
        CityWall_CrystalStore = 19, //城墙水晶储存
        CityWall_WallMHPStore = 20, //城墙MHP储存
        Fight_Fanatic = 21, //狂热状态剩余时间
        Item_Buff = 22, //道具buff倒计时
        EquipForging = 23, //装备打造

        PubTask = 24, //发布任务计时器
        MonthGiftReward = 25, //月卡奖励领取
        CastleLvGift = 26, //等级礼包
        CastleFire = 27, //等级礼包
        TriggerGift = 28, //触发礼包
    }
}
