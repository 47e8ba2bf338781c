/*
 * Client side of the altar draw. It sends altar requests, stores the free-draw times, the daily
 * free count and the points the server reports, and starts a DrawCardFMS to present each
 * successful draw. canContinueClick blocks any new draw request until the previous one is
 * answered. A failed answer sets it back to true here; a successful one leaves it false, since
 * this class does not reset it on success. CanPay decides locally whether a draw is affordable,
 * from free status, reels or diamonds.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 祭坛抽卡：普通抽（卷轴或每日免费）、高级抽（卷轴、钻石或免费）、活动祭坛抽，积分满了领积分奖励
    /// 抽到的结果由 DrawCardFMS 逐张展示，展示结束前不能再抽
    /// </summary>
    public class DrawCardMgr : Singleton<DrawCardMgr>
    {
        /// <summary>价格与积分的配置行</summary>
        private const int _c_AltarDocId = 2;

        /// <summary>下次普通免费抽的时间</summary>
        public System.DateTime normalFreeSecTime = System.DateTime.MinValue;
        /// <summary>下次高级免费抽的时间</summary>
        public System.DateTime freeSecTime = System.DateTime.MinValue;
        /// <summary>今天剩下的普通免费次数</summary>
        public int remainNormalTimes;
        /// <summary>积分（高级抽累积）与抽之前的积分（展示积分变化用）</summary>
        public int integral;
        /// <summary>
        /// Equal to integral after info and fetch replies; only OnAltarHero makes them differ, by
        /// keeping the value from before the draw.
        /// </summary>
        public int preIntergral;
        /// <summary>引导用：点了普通抽、点了领积分奖励</summary>
        public bool clickNormalDraw;
        /// <summary>
        /// Like clickNormalDraw, this is only ever set to true in this class.
        /// </summary>
        public bool clickProtol;
        /// <summary>上一次抽卡展示完了，可以再抽</summary>
        public bool canContinueClick = true;
        /// <summary>正在展示的抽卡结果</summary>
        public DrawCardFMS fms;

        /// <summary>
        /// 距下次普通免费抽的秒数（已到为 0 或负）
        /// </summary>
        public int remainNormalSec
        {
            // Both times are compared against the client clock, and the cast to int drops
            // fractional seconds.
            get { return (int)TimeUtil.GetDeltaTimeInSeconds(normalFreeSecTime, TimeUtil.GetCurrentTimeByClient()); }
        }

        /// <summary>
        /// Same calculation as remainNormalSec, using the senior free time stored by OnAltarInfo.
        /// </summary>
        public int remainSeniorSec
        {
            get { return (int)TimeUtil.GetDeltaTimeInSeconds(freeSecTime, TimeUtil.GetCurrentTimeByClient()); }
        }

        /// <summary>普通单抽现在免费</summary>
        public bool IsNormalFree
        {
            // Needs both a remaining daily count and the time having passed. remainNormalTimes
            // starts at 0, so this is false until OnAltarInfo sets a count.
            get { return remainNormalTimes > 0 && remainNormalSec <= 0; }
        }

        /// <summary>高级单抽现在免费</summary>
        public bool IsSeniorFree
        {
            // No daily count is checked for the senior draw; only the time matters.
            get { return remainSeniorSec <= 0; }
        }

        #region 请求
        public void Send_027_001_AltarInfo()
        {
            // Requests the altar state; OnAltarInfo is where that state is stored.
            WCGGSClientListener.instance.sendMesByLog(Writer_027_Altar.make_027_001_AltarInfo());
        }

        /// <summary>
        /// 抽卡：上次展示没完或付不起时不发，返回 false
        /// </summary>
        public bool Send_027_002_AltarHero(EnumAltarType _type, DrawTimesType _times)
        {
            // Checked before any flag changes, so a rejected call leaves state untouched.
            if (!canContinueClick || !CanPay(_type, _times))
                return false;
            if (_type == EnumAltarType.Normal)
                clickNormalDraw = true;
            // Set false before sending, so a second click cannot send another draw while this one
            // is pending.
            canContinueClick = false;
            WCGGSClientListener.instance.sendMesByLog(Writer_027_Altar.make_027_002_AltarHero(_type, _times));
            return true;
        }

        /// <summary>
        /// 领积分奖励
        /// </summary>
        public void Send_027_003_AltarFetch()
        {
            clickProtol = true;
            WCGGSClientListener.instance.sendMesByLog(Writer_027_Altar.make_027_003_AltarFetch());
        }

        /// <summary>
        /// 活动祭坛抽卡：与高级抽同样付卷轴或钻石
        /// </summary>
        public bool Send_028_015_ActivityAltarHero(DrawTimesType _times)
        {
            // Shares canContinueClick with normal and senior draws, so only one draw of any kind
            // is pending at a time.
            if (!canContinueClick || !CanPay(EnumAltarType.Activity, _times))
                return false;
            canContinueClick = false;
            WCGGSClientListener.instance.sendMesByLog(Writer_027_Altar.make_028_015_ActivityAltarHero(EnumAltarType.Activity, _times));
            return true;
        }

        /// <summary>
        /// 付得起：普通抽用普通卷轴（单抽有免费次数时免费），高级与活动抽用高级卷轴，不够时用钻石（高级单抽免费时免费）
        /// </summary>
        public bool CanPay(EnumAltarType _type, DrawTimesType _times)
        {
            // A ten-draw needs 10 reels, and any other draw needs 1.
            int _t_num = GetDrawCount(_times);
            switch (_type)
            {
                case EnumAltarType.Normal:
                    // Only single draws can be free. For example, a ten-draw still needs 10 basic
                    // reels even while a free single is available.
                    if (_times == DrawTimesType.eOnceTimes && IsNormalFree)
                        return true;
                    return ItemMgr.instance.IsEnough(DmConstant.BasicAltarReelId, _t_num);
                case EnumAltarType.Senior:
                case EnumAltarType.Activity:
                    // Activity draws share the reel and diamond rules but never get the senior
                    // free draw.
                    if (_type == EnumAltarType.Senior && _times == DrawTimesType.eOnceTimes && IsSeniorFree)
                        return true;
                    if (ItemMgr.instance.IsEnough(DmConstant.SeniorAltarReelId, _t_num))
                        return true;
                    // Diamonds are checked only when reels are short; a senior ten-draw with 9
                    // reels needs Item2tenTimesPrice diamonds.
                    return ItemMgr.instance.IsEnough(ItemMgr.instance.GetItemID(EnumItemType.Diamond), GetDiamondPrice(_times));
                default:
                    return false;
            }
        }

        /// <summary>
        /// 一次抽的张数
        /// </summary>
        public static int GetDrawCount(DrawTimesType _times)
        {
            // Any value other than eTenTimes counts as a single draw.
            return _times == DrawTimesType.eTenTimes ? 10 : 1;
        }

        /// <summary>
        /// 高级抽用钻石的价格
        /// </summary>
        public int GetDiamondPrice(DrawTimesType _times)
        {
            AltarDoc _t_doc = AltarDocTable.AltarDocsByKey(_c_AltarDocId);
            // Any value other than eOnceTimes reads the ten-draw price.
            return _times == DrawTimesType.eOnceTimes ? _t_doc.Item2oncePrice : _t_doc.Item2tenTimesPrice;
        }
        #endregion

        #region 应答
        public void OnAltarInfo(long _normalFreeTime, long _seniorFreeTime, int _remainNormalTimes, int _integral)
        {
            normalFreeSecTime = TimeUtil.GetDataTime(_normalFreeTime);
            freeSecTime = TimeUtil.GetDataTime(_seniorFreeTime);
            remainNormalTimes = _remainNormalTimes;
            // Both are set to the same value, so no point change is shown.
            preIntergral = integral = _integral;
        }

        /// <summary>
        /// 抽到的东西：从积分变化开始逐张展示
        /// </summary>
        public void OnAltarHero(int _resultCode, EnumAltarType _type, List<GC2GS_ItemInfo> _items, int _expStive, int _integral)
        {
            if (_resultCode != 0)
            {
                // A failure allows drawing again and starts no presentation; the points stay
                // unchanged.
                canContinueClick = true;
                return;
            }
            // For example, points 80 before and 90 in the reply give preIntergral 80 and integral
            // 90 for the presentation.
            preIntergral = integral;
            integral = _integral;
            // A presentation still running is discarded before the new one replaces it.
            if (null != fms)
                fms.Discard();
            fms = new DrawCardFMS();
            fms.Init();
            fms.SetData(_items, _type, _expStive);
            // The machine is initialised and given its data before its tick task is queued for the
            // next frame.
            ALMonoTaskMgr.instance.addNextFrameTask(new FSMFrameTickTask(fms));
        }

        public void OnAltarFetch(int _resultCode, int _integral)
        {
            // A failed fetch leaves the points unchanged.
            if (_resultCode != 0)
                return;
            preIntergral = integral = _integral;
        }
        #endregion
    }
}
