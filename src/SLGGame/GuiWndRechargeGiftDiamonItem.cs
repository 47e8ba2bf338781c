/*
 * Draws one diamond pack entry. setDiamondBagInfo reads the gift's table row and its SDK goods
 * info to fill the price, diamond count and a reward item, and it stores the id that the buy
 * button later uses to start an SDK purchase. The reward item and buy button are wired once the
 * mono view is ready, and clicking the reward shows its tooltip.
 */
using GC2GS;
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
  public  class GuiWndRechargeGiftDiamonItem : _ATALBasicUISubWnd<GuiMonoRechargeGiftDiamonItem>
  {
    #region                 data

    private GUIWndBackpackItem          rewardItem;
    private GC2GS_GiftInfo              gift;
    /// <summary>
    /// Set by setDiamondBagInfo from the table row; the buy handlers read it, so the entry must be
    /// filled before it is clicked.
    /// </summary>
    private int                         giftId;
    #endregion

    public GuiWndRechargeGiftDiamonItem(GuiMonoRechargeGiftDiamonItem _wnd)
      : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
      if (rewardItem!= null)
      {
        rewardItem.discard();
        rewardItem = null;
      }

          
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
      
    }

    protected override void _onShowWnd()
    {
      
    }

    /// <summary>
    /// The reward item and buy handler only exist after this runs; setDiamondBagInfo returns early
    /// without a view.
    /// </summary>
    protected override void _onWndInitDone()
    {
      if (null == wnd)
      {
        return;
      }

      rewardItem = new GUIWndBackpackItem(wnd.bagRewardItem);
      rewardItem._m_dClickItemDelegate = OnClickRewardItem;

      ALUGUICommon.combineBtnClick(wnd.bagBuyBtn, onClickBagBuyBtn);

    }

    #region UI Event

    private void onClickBuyBtn(GameObject _go)
    {
      var giftDoc = GiftDocTable.GiftDocsByKey(giftId);

      var sdkInfo =
        LANRARIASingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftDoc.Id);

      if (null != sdkInfo)
      {
        LANRARIASingleton<WCGSDKAPIPayMgr>.instance.buy(sdkInfo.recharge_price,
          giftDoc.DiamondNum.ToString(), giftDoc.Id.ToString(),
          SLGLanguageSqlite.instance.getLanguage(giftDoc.Name), sdkInfo.sdkGoodsId,string.Empty,
        delegate (bool _value, string _id) { BuyGiftCallBack(_value,_id); });
      }
      else
      {
        Debug.LogError("找不到SDK商品信息");
      }

    }

    /// <summary>
    /// Opens the shared details window for the stored gift.
    /// </summary>
    private void onClickDetailsBtn(GameObject _go)
    {
      SLGBasicUIWnd<GuiWndRechargeGiftBagDetails, GuiMonoRechargeGiftBagDetails>.instance.OpenWnd(gift);
    }

    /// <summary>
    /// Looks the gift up again by giftId at click time. It passes the SDK price, the table diamond
    /// count and id, the localized name and the SDK goods id to the payment manager. With no goods
    /// info for the id it only logs an error and nothing is bought.
    /// </summary>
    private void onClickBagBuyBtn(GameObject _go)
    {

      var giftDoc = GiftDocTable.GiftDocsByKey(giftId);

      var sdkInfo =
        LANRARIASingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo((long)giftDoc.Id);

      if (null != sdkInfo)
      {
        LANRARIASingleton<WCGSDKAPIPayMgr>.instance.buy(sdkInfo.recharge_price,
            giftDoc.DiamondNum.ToString(), giftDoc.Id.ToString(),
            SLGLanguageSqlite.instance.getLanguage(giftDoc.Name), sdkInfo.sdkGoodsId,string.Empty,
               delegate (bool _value, string _id) { BuyGiftCallBack(_value, _id); });
      }
      else
      {
        Debug.LogError("找不到SDK商品信息");
      }

    }


    private void BuyGiftCallBack(bool _value, string _id)
    {
    }


    private void OnClickRewardItem(GUIWndBackpackItem _item)
    {
      Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
    }

    #endregion


    #region public method

    /// <summary>
    /// With SDK goods info, the price and diamond count come from it and the reward icon from its
    /// first guild reward; the icon is left unchanged when that list is empty. Without goods info,
    /// the price label shows a fixed message, and the count and reward come from the table row's
    /// first guild reward.
    /// </summary>
    public void setDiamondBagInfo(GC2GS_GiftInfo _gift)
    {
      if (null == wnd)
      {
        return;
      }
      gift = _gift;
      var giftDoc = GiftDocTable.GiftDocsByKey(_gift.getGiftId());
      giftId = giftDoc.Id;

      var sdkInfo = LANRARIASingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftDoc.Id);

      if (null != sdkInfo)
      {
        ALUGUICommon.setLabelTxt(wnd.bagPriceTxt, sdkInfo.getShowPrice());

        ALUGUICommon.setLabelTxt(wnd.bagDiamondNumTxt, sdkInfo.gem_count);

        if (sdkInfo.guildReward_list != null && sdkInfo.guildReward_list.Count > 0)
        {
          rewardItem.SetItemData(new ItemReward((int)sdkInfo.guildReward_list[0].uniform_id, sdkInfo.guildReward_list[0].num), true, true, false);
        }
      }
      else
      {
        ALUGUICommon.setLabelTxt(wnd.bagPriceTxt, "获取不到 sdkGoodsInfo");
        ALUGUICommon.setLabelTxt(wnd.bagDiamondNumTxt, giftDoc.DiamondNum);

        var guildReward = giftDoc.GuildReward(0);
        var reward = guildReward.Value;
        var item = ItemTable.ItemsByKey(reward.ItemId);
        rewardItem.SetItemData(new ItemReward(item.Id, reward.ItemNum), true, true, false);
      }
      

    }


    #endregion

  }
}
