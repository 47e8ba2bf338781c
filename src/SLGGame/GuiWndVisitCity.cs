/*
 * Visit screen for one world city. It shows the city's visit attribute icons, a preview of
 * hero-type rewards with quantity ranges, and visit counters that come from a server reply.
 * OpenWnd stores the city and shows the window. On show, the window requests the visit info and
 * draws the table-driven parts straight away. SetServerData later stores the reply and redraws the
 * counters if the window is still showing. The buttons open the box reward window, request the
 * visiting team list, or fetch the march list and then open team arrangement.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;
using Entitas;
using SLGGame.RefData;
using GC2GS.p005_WorldCityOp;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

namespace SLGGame
{
    //拜访界面
    [Hotfix]
    public class GuiWndVisitCity : SLGBasicUIWnd<GuiWndVisitCity, GuiMonoVisitCity>
    {
        private List<WCGGuiWndSprite> buffIconList;
        private List<GUIWndBackpackItem> rewardList;
        private WorldCityInfo worldCityInfo;

        /// <summary>
        /// Null until SetServerData first runs. RefreshData and OnClickCheckBtn both do nothing
        /// while it is null.
        /// </summary>
        private GC2GS_005_044_GetCityVisitInfoRes data;
        /// <summary>
        /// Created only when the view has a guild icon image. _onReset and _onDiscard check it for
        /// null before using it.
        /// </summary>
        private WCGGuiWndSprite guildIcon;

        public GuiWndVisitCity() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            this.buffIconList = new List<WCGGuiWndSprite>();
            this.rewardList = new List<GUIWndBackpackItem>();
        }

        protected override string _monoAssetPath { get { return GuiMonoVisitCity.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoVisitCity.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (wnd.imgGuildIcon != null)
            {
                guildIcon = new WCGGuiWndSprite(wnd.imgGuildIcon);
            }
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.rewardBtn, OnClickRewardBtn);
            ALUGUICommon.combineBtnClick(wnd.checkBtn, OnClickCheckBtn);
            ALUGUICommon.combineBtnClick(wnd.visitBtn, OnClickVisitBtn);
            // buffIconList[i] wraps buffImgArray[i]. RefreshUi and OnClickBuffImg both rely on
            // this shared index.
            for (int i = 0; i < wnd.buffImgArray.Length; i++)
            {
                buffIconList.Add(new WCGGuiWndSprite(wnd.buffImgArray[i]));
                // All buff images share one handler, which finds the tapped image by comparing
                // instance ids.
                ALUGUICommon.combineBtnClick(wnd.buffImgArray[i].gameObject, OnClickBuffImg);
            }
            for (int j = 0; j < wnd.itemArray.Length; j++)
            {
                rewardList.Add(new GUIWndBackpackItem(wnd.itemArray[j]));
                rewardList[j]._m_dClickItemDelegate = OnClickItem;
            }
        }

        protected override void _onShowWnd()
        {
            // The reply is not awaited. RefreshUi runs at once with whatever data is stored, and
            // the counters are drawn again when SetServerData receives the reply.
            WCGGSClientListener.instance.
                sendMesByLog(Writer_005_WorldMap.make_005_044_GetCityVisitInfo(worldCityInfo.sid));
            RefreshUi();
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            for (int i = 0; i < rewardList.Count; i++)
            {
                rewardList[i].resetWnd();
            }

            for (int j = 0; j < buffIconList.Count; j++)
            {
                buffIconList[j].discardTexture();
            }

            if (guildIcon != null)
            {
                guildIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < rewardList.Count; i++)
            {
                rewardList[i].discard();
            }
            rewardList.Clear();

            for (int j = 0; j < buffIconList.Count; j++)
            {
                buffIconList[j].discard();
                // Each element is nulled before Clear empties the list.
                buffIconList[j] = null;
            }
            buffIconList.Clear();
            if (guildIcon != null)
            {
                guildIcon.discard();
                guildIcon = null;
            }
        }

        private void OnClickCloseBtn(UnityEngine.GameObject go)
        {
            OnReturn();
        }

        private void OnClickRewardBtn(UnityEngine.GameObject go)
        {
            // The box reward window gets the same city so it can list every reward entry of that
            // city.
            GuiWndVisitBoxReward.instance.OpenWnd(worldCityInfo);
        }

        private void OnClickCheckBtn(UnityEngine.GameObject go)
        {
            // Before the visit info has come the tap does nothing. With no visiting teams, only a tip
            // is shown and no list request is sent.
            if (data == null)
                return;
            if (data.getMyCurVisitTeamCount() == 0)
            {
                GUIWndTipMessage.instance.showTextInfo(
                    SLGLanguageSqlite.instance.getLanguage("No_search_teams"));
                return;
            }
            WCGGSClientListener.instance.
                sendMesByLog(Writer_005_WorldMap.make_005_045_GetCityVisitList(worldCityInfo.sid));
        }

        private void VisitTeamArrangeCallBack()
        {
            //打开编队
            GuiWndVisitTeamArrange.instance.OpenWnd(worldCityInfo);
        }

        private void OnClickVisitBtn(UnityEngine.GameObject go)
        {
            // The team arrangement window is not opened here. It is opened from
            // VisitTeamArrangeCallBack, which is handed to the march list request.
            Singleton<BattleTeamMgr>.instance.RequestGetMyMarchList(VisitTeamArrangeCallBack);
        }

        private void OnClickBuffImg(UnityEngine.GameObject go)
        {
            for (int i = 0; i < wnd.buffImgArray.Length; i++)
            {
                // The matching image's index doubles as the VisitAbility index. Example: tapping
                // the third image describes VisitAbility(2). Images past VisitAbilityLength are
                // disabled in RefreshUi, so the index stays in range.
                if (wnd.buffImgArray[i].gameObject.GetInstanceID() == go.GetInstanceID())
                {
                    var attribute = worldCityInfo.refData.VisitAbility(i);
                    GUIWndTipMessage.instance.showTextInfo(
                        SLGLanguageSqlite.instance.getLanguage("Attribute_description",
                            SLGLanguageSqlite.instance.getLanguage(attribute.ToString())));
                    break;
                }
            }
        }

        private void RefreshUi()
        {
            RefreshData();

            for (int i = 0; i < wnd.buffImgArray.Length; i++)
            {
                if (i < worldCityInfo.refData.VisitAbilityLength)
                {
                    ALUGUICommon.setGameObjEnable(wnd.buffImgArray[i], true);
                    // An attribute other than these four leaves the icon with whatever texture it
                    // had before.
                    switch (worldCityInfo.refData.VisitAbility(i))
                    {
                        case EnumAttribute.charm:
                            buffIconList[i].setTexture(GeneralTable.Instance.Charmbuff.Value.MainId,
                                GeneralTable.Instance.Charmbuff.Value.SubId);
                            break;
                        case EnumAttribute.physique:
                            buffIconList[i].setTexture(GeneralTable.Instance.Physiquebuff.Value.MainId,
                                GeneralTable.Instance.Physiquebuff.Value.SubId);
                            break;
                        case EnumAttribute.strength:
                            buffIconList[i].setTexture(GeneralTable.Instance.Strengthbuff.Value.MainId,
                                GeneralTable.Instance.Strengthbuff.Value.SubId);
                            break;
                        case EnumAttribute.intellect:
                            buffIconList[i].setTexture(GeneralTable.Instance.Intellectbuff.Value.MainId,
                                GeneralTable.Instance.Intellectbuff.Value.SubId);
                            break;
                    }
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.buffImgArray[i], false);
                }
            }

            // Collects the ids of hero, hero card and hero card shard items from every reward
            // entry, in entry order. An item that appears in two entries is added twice and fills
            // two slots.
            var selectReward = new List<int>();
            for (int i = 0; i < worldCityInfo.refData.VisitRewardsLength; i++)
            {
                var reward =
                    RewardTable.RewardsByKey(worldCityInfo.refData.VisitRewards(i));
                for (int j = 0; j < reward.RewardItemLength; j++)
                {
                    var rewardItem = reward.RewardItem(j).Value;
                    var item = ItemTable.ItemsByKey(rewardItem.ItemList);
                    if (item.ItemType == EnumItemType.HeroCardShard ||
                        item.ItemType == EnumItemType.HeroCard ||
                        item.ItemType == EnumItemType.Hero)
                    {
                        selectReward.Add(item.Id);
                    }
                }
            }

            // The last reward entry gives the upper bound and the first entry gives the lower
            // bound. Both reads need at least one entry.
            var maxRewardData =
                RewardTable.RewardsByKey(worldCityInfo.refData.VisitRewards(worldCityInfo.refData.VisitRewardsLength - 1));
            var minRewardData =
                RewardTable.RewardsByKey(worldCityInfo.refData.VisitRewards(0));
            var isMyGuild = worldCityInfo.ownGuildId != 0 && worldCityInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId;
            for (int i = 0; i < rewardList.Count; i++)
            {
                if (i < selectReward.Count)
                {
                    var itemInfor = new ItemReward(selectReward[i]);
                    rewardList[i].SetItemData(itemInfor);
                    for (int j = 0; j < maxRewardData.RewardItemLength; j++)
                    {
                        var rewardItem = maxRewardData.RewardItem(j).Value;
                        // The matching item is found in the last entry, and the minimum is then
                        // read at the same position j in the first entry. This gives that item's
                        // own minimum only when both entries list their items in the same order.
                        // If nothing matches, no range is set.
                        if (rewardItem.ItemList == itemInfor.refId)
                        {
                            rewardList[i].SetNumberRange(minRewardData.RewardItem(j).Value.ItemNumMin,
                                maxRewardData.RewardItem(j).Value.ItemNumMax, isMyGuild);
                            break;
                        }
                    }

                    rewardList[i].showWnd();
                }
                else
                {
                    rewardList[i].hideWnd();
                }
            }
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        private void RefreshData()
        {
            if (data != null)
            {
                // Example: 3 visits from the player's own guild against a limit of 5 shows "3/5".
                wnd.countTxt.setLabelTxt(data.getSelfGuildVisit() + "/" + GeneralTable.Instance.VisitNormalGroupLimit);
                wnd.otherCountTxt.setLabelTxt(data.getOtherGuildVisit() + "/" +
                                              GeneralTable.Instance.VisitNormalGroupLimit);
                wnd.timeTxt.setLabelTxt(TimeUtil.ConvertSecondsToStringByActivity(data.getMaxVisitSec()));
                // Shows the visits left today. Example: a daily allowance of 5 with 2 used shows
                // "3/5".
                wnd.myToDayTimesTxt.setLabelTxt(GeneralTable.Instance.VisitDailyTime - data.getMyVisitCount() + "/" +
                                                GeneralTable.Instance.VisitDailyTime);
                wnd.teamNumTxt.setLabelTxt(data.getMyCurVisitTeamCount());
                wnd.txtGuildName.setLabelTxt(Singleton<WorldMapCityMgr>.instance.GetBelongGuildString(worldCityInfo));
                // Uses the same own-guild test as the quantity ranges: a city with no owner (id 0)
                // never shows the double reward marker.
                wnd.goDoubleReward.setGameObjEnable(worldCityInfo.ownGuildId != 0 && worldCityInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId);

                TransitionUtil.SetGuildFlagIcon(worldCityInfo.flagInfo, guildIcon);

                //城池在不可拜访时做特效显示
                var isSpecialCanntVisit = false;
                // A linear scan of the table's no-visit list for this city's id.
                for (int i = 0; i < GeneralTable.Instance.NoVisitCityListLength; i++)
                {
                    if (GeneralTable.Instance.NoVisitCityList(i) == worldCityInfo.refData.Id)
                    {
                        isSpecialCanntVisit = true;
                        break;
                    }
                }

                // For a city on that list, the cannot-visit text takes the place of the other
                // guilds' visit counter.
                if (isSpecialCanntVisit)
                {
                    wnd.otherCountTxt.setGameObjEnable(false);
                    wnd.cantVisitTxt.setGameObjEnable(true);
                }
                else
                {
                    wnd.otherCountTxt.setGameObjEnable(true);
                    wnd.cantVisitTxt.setGameObjEnable(false);
                }
            }
        }

        public void OpenWnd(WorldCityInfo _worldCityInfo)
        {
            worldCityInfo = _worldCityInfo;
            base.showWnd();
        }

        public void SetServerData(GC2GS_005_044_GetCityVisitInfoRes _msg)
        {
            data = _msg;
            // When the window is hidden, the reply is only stored. The next show's RefreshUi draws
            // it through RefreshData.
            if (IsShow)
            {
                RefreshData();
            }
        }
    }
}
