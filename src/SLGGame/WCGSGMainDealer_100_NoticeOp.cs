/*
 * Builds the notice order dealer for main number 100, handing regDealer one sub dealer for each of
 * 56 sub numbers in rising order from 001 to 060. Sub numbers 008 through 011 have no dealer.
 * Going by their names, these are notices and notifies about resources, items, timers, gifts,
 * mail, tasks and bans rather than answers to requests.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    public class WCGSGMainDealer_100_NoticeOp :
        ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// The 60 passed with 100 equals the highest sub number registered here, 060.
        /// </summary>
        public WCGSGMainDealer_100_NoticeOp() : base(100, 60)
        {
            // Sub numbers 001 to 007 run without a gap, and the next registration jumps to 012.
            regDealer(new GSSubDealer_100_001_UpgradeSuccessNotify());
            regDealer(new GSSubDealer_100_002_GainNewItemNotice());
            regDealer(new GSSubDealer_100_003_RecruitSucNotice());
            regDealer(new GSSubDealer_100_004_CureSucNotice());
            regDealer(new GSSubDealer_100_005_UserResNotice());
            regDealer(new GSSubDealer_100_006_DeleteItemNotice());
            regDealer(new GSSubDealer_100_007_CreateSuccessNotify());
            // From 012 onward, every sub number up to 060 has exactly one dealer.
            regDealer(new GSSubDealer_100_012_UserExpNotice());
            regDealer(new GSSubDealer_100_013_UserVipNotice());
            regDealer(new GSSubDealer_100_014_EnergyNotice());
            regDealer(new GSSubDealer_100_015_WarTokenNotice());
            regDealer(new GSSubDealer_100_016_PlayerGuildIdChangeRes());
            regDealer(new GSSubDealer_100_017_MailNotice());
            regDealer(new GSSubDealer_100_018_ApparatusUpSucNoticeRes());
            regDealer(new GSSubDealer_100_019_GroupUpNoticeRes());
            regDealer(new GSSubDealer_100_020_ProsperityNoticeRes());
            regDealer(new GSSubDealer_100_021_ScienceUpSucNoticeRes());
            regDealer(new GSSubDealer_100_022_PassiveEffectInfosNoticeRes());
            regDealer(new GSSubDealer_100_023_AstrologyUpSucNoticeRes());
            regDealer(new GSSubDealer_100_024_DailyRecordNoticeRes());
            regDealer(new GSSubDealer_100_025_CrystalRestoreNoticeRes());
            regDealer(new GSSubDealer_100_026_CityWallRestoreNoticeRes());
            regDealer(new GSSubDealer_100_027_SoldierNoticeRes());
            regDealer(new GSSubDealer_100_028_TimerInfoNoticeRes());
            regDealer(new GSSubDealer_100_029_HuntTokenNotice());
            regDealer(new GSSubDealer_100_030_UpdateTaskNoticeRes());
            regDealer(new GSSubDealer_100_031_UpdateActivityBoxNoticeRes());
            regDealer(new GSSubDealer_100_032_StrengthScoreNoticeRes());
            regDealer(new GSSubDealer_100_033_BldgPositionNoticeRes());
            regDealer(new GSSubDealer_100_034_AreaListNoticeRes());
            regDealer(new GSSubDealer_100_035_NoticeDailyResetRes());
            regDealer(new GSSubDealer_100_036_MilitaryRankNoticeRes());
            regDealer(new GSSubDealer_100_037_GarrisonInfoNoticeRes());
            // Gift notices are spread across the list at 038, 041, 052 to 056 and 060, apart from
            // the gift order dealer for main number 30, which registers responses such as
            // GainMonthGiftItemsRes and GainDailyLimitGiftRes.
            regDealer(new GSSubDealer_100_038_GiftInfoNoticeRes());
            regDealer(new GSSubDealer_100_039_ChapterTaskInfoNoticeRes());
            regDealer(new GSSubDealer_100_040_TutorialTaskNoticeRes());
            regDealer(new GSSubDealer_100_041_BuyGiftNoticeRes());
            regDealer(new GSSubDealer_100_042_MailUpdateNoticeRes());
            regDealer(new GSSubDealer_100_043_UnlockTowerNoticeRes());
            regDealer(new GSSubDealer_100_044_MainLineTaskListNoticeRes());
            regDealer(new GSSubDealer_100_045_LimitRankInfoNoticeRes());
            regDealer(new GSSubDealer_100_046_TaskActivityValueNoticeRes());
            regDealer(new GSSubDealer_100_047_MarqueeNotice());
            regDealer(new GSSubDealer_100_048_PlayerSettingsNoticeRes());
            regDealer(new GSSubDealer_100_049_CastleExtinguishNoticeRes());
            regDealer(new GSSubDealer_100_050_OtherCastleFireNoticeRes());
            // The chat ban at 051 and the login ban at 058 are registered like every other notice,
            // with no special handling in this constructor.
            regDealer(new GSSubDealer_100_051_BannedChatNoticeRes());
            regDealer(new GSSubDealer_100_052_TriggerGiftInfoNoticeRes());
            regDealer(new GSSubDealer_100_053_BuyTriggerGiftNoticeRes());
            regDealer(new GSSubDealer_100_054_TriggerGiftListNoticeRes());
            regDealer(new GSSubDealer_100_055_MonthGiftInfoNoticeRes());
            regDealer(new GSSubDealer_100_056_MonthGiftListNoticeRes());
            regDealer(new GSSubDealer_100_057_BuiltinVipLvNoticeRes());
            regDealer(new GSSubDealer_100_058_BannedLoginNoticeRes());
            regDealer(new GSSubDealer_100_059_ConquerTaskListNoticeRes());
            // This final registration, 060, closes the list at the same number as the 60 given to
            // the base constructor.
            regDealer(new GSSubDealer_100_060_DailyFreeGiftNoticeRes());
        }
    }
}
