/*
 * Hosts a recharge gift window with six tabs, each backed by a sub-window that is built once the
 * mono view is ready and is then hidden or shown as the toggles change. Showing the window
 * requests server info and the gift list. RefreshData stores the list in gifts and redraws
 * whichever tab toggle is on. RefreshUiRightInfo does the tab switch: it records curTabType, hides
 * all six sub-windows and opens one, filtering gifts by their type in GiftDocTable. The sub-window
 * fields are only set in _onWndInitDone, so every tab switch depends on that having run first.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using GC2GS;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
  public class GuiWndRechargeGiftBagList : SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>
  {
    #region            
    public GuiWndRechargeGiftBagList()
      : base(GarvaFen.EALUIWndLayer.NORMAL)
    {

    }

    
    
    
    protected override string _monoAssetPath { get { return GuiMonoRechargeGiftBagList.assetPath; } }

    protected override string _monoObjName { get { return GuiMonoRechargeGiftBagList.objName; } }
    protected override GarvaFen.ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
    /// <summary>
    /// Discards the six sub-windows and nulls them, then sets curTabType back to None so a later
    /// tab switch is not skipped as a repeat of a stale tab.
    /// </summary>
    protected override void _onDiscard()
    {
      if (firstPayWnd != null)
      {
        firstPayWnd.discard();
        firstPayWnd = null;
      }

      if (rechargeGiftWnd != null)
      {
        rechargeGiftWnd.discard();
        rechargeGiftWnd = null;
      }

      if (monthCardWnd != null)
      {
        monthCardWnd.discard();
        monthCardWnd = null;
      }

      if (diamondGiftWnd != null)
      {
        diamondGiftWnd.discard();
        diamondGiftWnd = null;
      }

      if (weekGiftWnd != null)
      {
        weekGiftWnd.discard();
        weekGiftWnd = null;
      }

      if (monthGiftWnd != null)
      {
        monthGiftWnd.discard();
        monthGiftWnd = null;
      }

      curTabType = RechargeGiftBagListWndTabType.None;

    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
      // Both requests go out on every show. The checks below still work on the gifts held from an
      // earlier RefreshData, which is null on the first show.
      WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_013_GetServerInfo());
      WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_001_GiftInfoList());
      
      // When no first-buy gift is offered, its toggle is hidden. If the tab is still FirstPay or
      // the enum's default value, OnClickFirstPayGoto moves the selection elsewhere; with gifts
      // still null that call changes nothing.
      if (Singleton<RechargeGiftMgr>.instance.isHaveFirstBuyGift)
      {
        ALUGUICommon.setGameObjEnable(wnd.firstPayTog, true);
      }
      else
      {
        ALUGUICommon.setGameObjEnable(wnd.firstPayTog, false);
        if (curTabType == RechargeGiftBagListWndTabType.FirstPay || curTabType == default(RechargeGiftBagListWndTabType))
        {
          OnClickFirstPayGoto();
        }
      }


      RefreshDayRewardRedIcon();
    }

    /// <summary>
    /// Builds each sub-window around its part of the mono view and wires the close button and all
    /// six toggles. If wnd is missing, the sub-window fields stay null.
    /// </summary>
    protected override void _onWndInitDone()
    {
      if (null == wnd)
      {
        return;
      }

      firstPayWnd          = new GuiWndSubFirstPay(wnd.firstPayWnd);
      rechargeGiftWnd      = new GuiWndSubRechargeGift(wnd.rechargeGiftWnd);
      monthCardWnd         = new GuiWndSubMonthCard(wnd.monthCardWdn);
      diamondGiftWnd       = new GuiWndSubDiamondGift(wnd.diamondGiftWnd);
      weekGiftWnd          = new GuiWndSubWeekGift(wnd.weekGiftWnd);
      monthGiftWnd         = new GuiWndSubMonthGift(wnd.monthGiftWnd);

      ALUGUICommon.combineBtnClick(wnd.closeBtn,              OnClickCloseBtn);
      wnd.firstPayTog.onValueChanged.AddListener              (OnClickFirstPayTog);
      wnd.limitTimeSaleTog.onValueChanged.AddListener         (OnClickLimitTimeSaleTog);
      wnd.monthCardTog.onValueChanged.AddListener             (OnClickMonthCardTog);
      wnd.weekGiftTog.onValueChanged.AddListener              (OnClickWeekGiftTog);
      wnd.monthGiftTog.onValueChanged.AddListener             (OnClickMonthGiftTog);
      wnd.diamondGiftTog.onValueChanged.AddListener           (OnClickDiamondGiftTog);
      // Shows the first-pay page at start without touching curTabType.
      firstPayWnd.showWnd();

    }

    #endregion

    #region                 data

    /// <summary>
    /// Last list passed to RefreshData, null until then. While it is null, every filtered tab opens
    /// nothing; only MonthCard still opens.
    /// </summary>
    private List<GC2GS_GiftInfo>    gifts;
    /// <summary>
    /// Tab currently drawn; RefreshUiRightInfo compares against it to skip repeat switches.
    /// </summary>
    private RechargeGiftBagListWndTabType          curTabType;
    #endregion

    #region                 SubWnd

    private GuiWndSubFirstPay           firstPayWnd;        

    private GuiWndSubRechargeGift       rechargeGiftWnd;    

    private GuiWndSubMonthCard          monthCardWnd;       

    private GuiWndSubDiamondGift        diamondGiftWnd;     

    private GuiWndSubMonthGift          monthGiftWnd;       

    private GuiWndSubWeekGift           weekGiftWnd;        

    #endregion

    #region UI Event


    private void OnClickCloseBtn(GameObject _go)
    {
      OnReturn();
    }

    /// <summary>
    /// Only the toggle's on event switches tabs; off events are ignored.
    /// </summary>
    private void OnClickFirstPayTog(bool _isOn)
    {
      if (!_isOn) return;
      RefreshUiRightInfo(RechargeGiftBagListWndTabType.FirstPay);


    }

    private void OnClickLimitTimeSaleTog(bool _isOn)
    {
      if (!_isOn) return;
      RefreshUiRightInfo(RechargeGiftBagListWndTabType.LimitTimeSale);
    }

    private void OnClickMonthCardTog(bool _isOn)
    {
      if (!_isOn) return;
      RefreshUiRightInfo(RechargeGiftBagListWndTabType.MonthCard);
    }

    private void OnClickWeekGiftTog(bool _isOn)
    {
      if (!_isOn) return;
      RefreshUiRightInfo(RechargeGiftBagListWndTabType.WeekGift);
    }

    private void OnClickMonthGiftTog(bool _isOn)
    {
      if (!_isOn) return;
      RefreshUiRightInfo(RechargeGiftBagListWndTabType.MonthGift);
    }

    private void OnClickDiamondGiftTog(bool _isOn)
    {
      if (!_isOn) return;
      RefreshUiRightInfo(RechargeGiftBagListWndTabType.DiamondGift);
    }

    #endregion


    #region public method

    /// <summary>
    /// Stores the list even while hidden, so a later show can use it. When shown, it re-applies the
    /// first-buy check and then forces a redraw of each tab whose toggle is on. The force is needed
    /// because curTabType usually already matches, and a plain call would return early.
    /// </summary>
    public void RefreshData(List<GC2GS_GiftInfo> _gifts)
    {
      gifts = _gifts;
      if (!isShow) return;

      if (Singleton<RechargeGiftMgr>.instance.isHaveFirstBuyGift)
      {
        ALUGUICommon.setGameObjEnable(wnd.firstPayTog,true);
      }
      else
      {
        ALUGUICommon.setGameObjEnable(wnd.firstPayTog, false);
        if (curTabType == RechargeGiftBagListWndTabType.FirstPay || curTabType == default(RechargeGiftBagListWndTabType))
        {
          OnClickFirstPayGoto();
        }
      }

      if (wnd.firstPayTog.isOn)
        RefreshUiRightInfo(RechargeGiftBagListWndTabType.FirstPay,true);
      if (wnd.limitTimeSaleTog.isOn)
        RefreshUiRightInfo(RechargeGiftBagListWndTabType.LimitTimeSale,true);
      if (wnd.monthCardTog.isOn)
        RefreshUiRightInfo(RechargeGiftBagListWndTabType.MonthCard,true);
      if (wnd.weekGiftTog.isOn)
        RefreshUiRightInfo(RechargeGiftBagListWndTabType.WeekGift,true);
      if (wnd.monthGiftTog.isOn)
        RefreshUiRightInfo(RechargeGiftBagListWndTabType.MonthGift,true);
      if (wnd.diamondGiftTog.isOn)
        RefreshUiRightInfo(RechargeGiftBagListWndTabType.DiamondGift,true);
    }

    /// <summary>
    /// Returns early when the tab is unchanged, unless _immediatelyRefresh is set. Otherwise all
    /// six sub-windows are hidden first, so at most one is visible afterwards. For the filtered
    /// tabs, a null gifts leaves all of them hidden.
    /// </summary>
    public void RefreshUiRightInfo(RechargeGiftBagListWndTabType _type, bool _immediatelyRefresh=false)
    {
      if (curTabType == _type && !_immediatelyRefresh) return;
      curTabType = _type;
      firstPayWnd.hideWnd();
      rechargeGiftWnd.hideWnd();
      monthCardWnd.hideWnd();
      diamondGiftWnd.hideWnd();
      monthGiftWnd.hideWnd();
      weekGiftWnd.hideWnd();

      #region 首冲

      switch (curTabType)
      {
        case RechargeGiftBagListWndTabType.FirstPay:
          firstPayWnd.showWnd();
          break;

        #region 限时特惠

        case RechargeGiftBagListWndTabType.LimitTimeSale:

          // Keeps only gifts whose id exists in GiftDocTable and whose type is FirstPay or
          // Activity; ids missing from the table are dropped without notice. For example, gifts
          // typed Activity, Pay, FirstPay open the page with the first and third.
          if (gifts!=null)
          {
            var limitGifts = new List<GC2GS_GiftInfo>();
            for (int i = 0; i < gifts.Count; i++)
            {
              if (GiftDocTable.ContainsKey(gifts[i].getGiftId()))
              {
                var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
                if (giftDoc.Type== EnumGiftType.FirstPay ||giftDoc.Type== EnumGiftType.Activity)
                {
                  limitGifts.Add(gifts[i]);
                }
              }
            }
            rechargeGiftWnd.OpenWnd(limitGifts);

          }

          break;
        #endregion

        #region 月卡

        case RechargeGiftBagListWndTabType.MonthCard:

          int month = 0;      //贵族月卡
          int season = 0;     //国王月卡


          // The gifts != null test sits in the loop condition so this tab still opens when gifts
          // is null, relying on the fallback below. When several month-type gifts match the same
          // pair, the last one wins: with ids 60001 then 60003, month ends as 60003.
          for (int i = 0; gifts != null && i < gifts.Count; i++)
          {
            if (GiftDocTable.ContainsKey(gifts[i].getGiftId()))
            {
              var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
              if (giftDoc.Type==EnumGiftType.Month)
              {
                if (gifts[i].getGiftId() ==60001 || gifts[i].getGiftId() == 60003)
                  month = gifts[i].getGiftId();
                if (gifts[i].getGiftId() == 60002 || gifts[i].getGiftId() == 60004)
                  season = gifts[i].getGiftId();
              }
            }
          }

          // Ids not found in gifts are taken from RechargeGiftMgr.MonthlyCardInfos, again keeping
          // the last match; a value left at 0 is passed on unchanged. For example, gifts holding
          // only 60003 and card infos holding 60002 give OpenWnd(60003, 60002).
          if (month== 0)
          {
            for (int i = 0; i < Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos.Count; i++)
            {
              if (Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos[i].getGiftId() == 60001 || Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos[i].getGiftId() == 60003)
              {
                month = Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos[i].getGiftId();
              }
            }
          }

          if (season == 0)
          {
            for (int i = 0; i < Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos.Count; i++)
            {
              if (Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos[i].getGiftId() == 60002 || Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos[i].getGiftId() == 60004)
              {
                season = Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos[i].getGiftId();
              }
            }
          }

          monthCardWnd.OpenWnd(month, season);

          break;

        #endregion

        #region 周礼包

        // Same filter as the sale tab, keeping only WeekGift types.
        case RechargeGiftBagListWndTabType.WeekGift:

          if (gifts!=null)
          {
            var weekGifts = new List<GC2GS_GiftInfo>();
            for (int i = 0; i < gifts.Count; i++)
            {
              if (GiftDocTable.ContainsKey(gifts[i].getGiftId()))
              {
                var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
                if (giftDoc.Type==EnumGiftType.WeekGift)
                {
                  weekGifts.Add(gifts[i]);
                }
              }
            }
            weekGiftWnd.OpenWnd(weekGifts);
          }
          break;

        #endregion

        #region 月礼包

        // Keeps only MonthGift types.
        case RechargeGiftBagListWndTabType.MonthGift:

          if (gifts!=null)
          {
            var monthGifts = new List<GC2GS_GiftInfo>();
            for (int i = 0; i < gifts.Count; i++)
            {
              if (GiftDocTable.ContainsKey(gifts[i].getGiftId()))
              {
                var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
                if (giftDoc.Type==EnumGiftType.MonthGift)
                {
                  monthGifts.Add(gifts[i]);
                }
              }
            }
            monthGiftWnd.OpenWnd(monthGifts);
          }

          break;
        #endregion

        #region 钻石礼包

        // Keeps only Pay types for the diamond page.
        case RechargeGiftBagListWndTabType.DiamondGift:

          if (gifts!=null)
          {
            var diamonGifts = new List<GC2GS_GiftInfo>();
            for (int i = 0; i < gifts.Count; i++)
            {
              if (GiftDocTable.ContainsKey(gifts[i].getGiftId()))
              {
                var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
                if (giftDoc.Type==EnumGiftType.Pay)
                {
                  diamonGifts.Add(gifts[i]);
                }
              }
            }
            diamondGiftWnd.OpenWnd(diamonGifts);
          }
          break;
        #endregion

      }

      #endregion

    }



    /// <summary>
    /// Chooses a tab to replace the first-pay one by turning a toggle on. The toggle's listener
    /// then calls RefreshUiRightInfo, but only if the toggle was off, because Unity raises
    /// onValueChanged just on a real change. The checks run in order and stop at the first gift
    /// type found. With none found the diamond tab is chosen, and with gifts null nothing changes.
    /// </summary>
    public void OnClickFirstPayGoto()
    {
      if (gifts != null)
      {
        #region 限时特惠

        for (int i = 0; i < gifts.Count; i++)
        {
          var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
          if (giftDoc.Type== EnumGiftType.FirstPay || giftDoc.Type== EnumGiftType.Activity)
          {
            wnd.limitTimeSaleTog.isOn = true;
            return;
          }
        }

        for (int i = 0; i < gifts.Count; i++)
        {
          var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
          if (giftDoc.Type== EnumGiftType.WeekGift)
          {
            wnd.limitTimeSaleTog.isOn = true;
            return;
          }
        }

        #endregion

        #region 月礼包
        for (int i = 0; i < gifts.Count; i++)
        {
          var giftDoc = GiftDocTable.GiftDocsByKey(gifts[i].getGiftId());
          if (giftDoc.Type== EnumGiftType.MonthGift)
          {
            wnd.limitTimeSaleTog.isOn = true;
            return;
          }
        }
        #endregion

        #region 钻石礼包
        wnd.diamondGiftTog.isOn = true;
        #endregion
      }
    }

    /// <summary>
    /// Acts only while the month-card tab is current; calls made while another tab is shown are
    /// dropped.
    /// </summary>
    public void RefreshMonthCard()
    {
      if (curTabType == RechargeGiftBagListWndTabType.MonthCard)
      {
        monthCardWnd.RefreshHeroMonthlyCardInfo();
        monthCardWnd.RefreshKingMonthlyCardInfo();
      }
    }

    /// <summary>
    /// Forwards to the sale page only while that tab is current.
    /// </summary>
    public void RefreshDayRewardBtn()
    {
      if (curTabType == RechargeGiftBagListWndTabType.LimitTimeSale)
      {
        rechargeGiftWnd.RefreshDayRewardBtn();
      }
    }

    /// <summary>
    /// The red dot shows while the daily recharge reward is not yet collected. It runs on every
    /// show and needs wnd to exist.
    /// </summary>
    public void RefreshDayRewardRedIcon()
    {
      ALUGUICommon.setGameObjEnable(wnd.redIconGo, !Singleton<RechargeGiftMgr>.instance.IsGetRechargeDailyReward);
    }


    #endregion
  }
}
