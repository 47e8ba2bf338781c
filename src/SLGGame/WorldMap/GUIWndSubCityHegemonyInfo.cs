/*
 * Fills one city entry in the city contention view from a world-city record, and moves the camera
 * to that city when its position is clicked. Init builds fixed pools of skill icons and reward
 * slots from the mono's lists. SetData fills these pools in order and hides the leftovers, so the
 * mono decides how many bonuses and rewards can appear. The record is kept for the click handler;
 * discard releases the flag, icons and slots and drops the record.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城主讨伐里的一座城：名字、等级、坐标、占领的公会（简称与旗帜），自己公会在防守（已占领）
    /// 或在进攻（交战中且不是自己公会的），城的加成与访问奖励；点坐标去那座城。
    /// </summary>
    public class GUIWndSubCityHegemonyInfo : _ATALBasicUISubWnd<GUIMonoSubCityHegemonyInfo>
    {
        private WorldCityInfo _m_vInfo;
        private WCGGuiWndSprite _m_wGuildFlag;
        private List<GUIWndSubSkillIcon> _m_lSkillList = new List<GUIWndSubSkillIcon>();
        private List<GUIWndBackpackItem> _m_lRewardList = new List<GUIWndBackpackItem>();

        public GUIWndSubCityHegemonyInfo(GUIMonoSubCityHegemonyInfo _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.imgGuildFlag)
                _m_wGuildFlag = new WCGGuiWndSprite(wnd.imgGuildFlag);
            if (null != wnd.monoCitySkillList)
            {
                for (int i = 0; i < wnd.monoCitySkillList.Count; i++)
                    _m_lSkillList.Add(new GUIWndSubSkillIcon(wnd.monoCitySkillList[i]));
            }
            if (null != wnd.monoCityVisitReward)
            {
                for (int i = 0; i < wnd.monoCityVisitReward.Count; i++)
                {
                    GUIWndBackpackItem _t_item = new GUIWndBackpackItem(wnd.monoCityVisitReward[i]);
                    // Clicking a reward slot opens the item tooltip for it.
                    _t_item._m_dClickItemDelegate = _onClickItem;
                    _m_lRewardList.Add(_t_item);
                }
            }
            ALUGUICommon.combineBtnClick(wnd.btnCityPos, _onClickCityPos);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wGuildFlag)
                _m_wGuildFlag.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGuildFlag)
                _m_wGuildFlag.discard();
            _m_wGuildFlag = null;
            for (int i = 0; i < _m_lSkillList.Count; i++)
                _m_lSkillList[i].discard();
            _m_lSkillList.Clear();
            for (int i = 0; i < _m_lRewardList.Count; i++)
                _m_lRewardList[i].discard();
            _m_lRewardList.Clear();
            _m_vInfo = null;
        }

        public void SetData(WorldCityInfo _info)
        {
            if (null == _info)
                return;
            _m_vInfo = _info;
            ALUGUICommon.setLabelTxt(wnd.txtCityName, SLGLanguageSqlite.instance.GetLanguage(_info.refData.Name));
            ALUGUICommon.setLabelTxt(wnd.txtCityLevel, _info.level);
            ALUGUICommon.setLabelTxt(wnd.txtCityPos, StringUtil.StringBuild("x:", _info.refData.PosX, ",y:", _info.refData.PosY));

            bool _t_hasGuild = _info.ownGuildId != 0;
            ALUGUICommon.setGameObjEnable(wnd.goGuild, _t_hasGuild);
            // With no owning guild the whole block is hidden and the flag texture is left as it
            // was.
            if (_t_hasGuild)
            {
                ALUGUICommon.setLabelTxt(wnd.txtGuildCode, StringUtil.StringBuild("[", _info.guildCode, "]"));
                if (null != _m_wGuildFlag)
                {
                    TransitionUtil.SetGuildFlagIcon(_info.flagInfo, _m_wGuildFlag);
                    _m_wGuildFlag.showWnd();
                }
            }

            long _t_myGuild = CharacterMgr.instance.GuildId;
            // A guild id of 0 means no guild, so a player without a guild sees neither the defense
            // nor the attack marker.
            bool _t_mine = _t_myGuild != 0 && _info.ownGuildId == _t_myGuild;
            ALUGUICommon.setGameObjEnable(wnd.goCityDefense, _t_mine);
            // Example: with own guild 7, a city owned by guild 9 in state Battle shows attack. The
            // same city owned by guild 7 shows defense only. Any state other than Battle hides
            // attack.
            ALUGUICommon.setGameObjEnable(wnd.goCityAttact, !_t_mine && _t_myGuild != 0 && _info.state == WorldCityState.Battle);

            // 城的加成按顺序填进图标，多出的图标隐藏
            for (int i = 0; i < _m_lSkillList.Count; i++)
            {
                // Example: 2 bonuses and 4 icons fill the first two at the city's level and hide
                // the other two.
                if (i < _info.refData.CityScienceLength)
                {
                    _m_lSkillList[i].RefreshIcon(_info.refData.CityScience(i), _info.level, false);
                    _m_lSkillList[i].showWnd();
                }
                else
                {
                    _m_lSkillList[i].hideWnd();
                }
            }

            // 访问奖励里的英雄、英雄卡与英雄碎片
            List<int> _t_rewardItems = new List<int>();
            // Items are gathered in the order of the visit rewards, then of each reward's entries.
            // Duplicates are kept.
            for (int i = 0; i < _info.refData.VisitRewardsLength; i++)
            {
                Reward _t_reward = RewardTable.RewardsByKey(_info.refData.VisitRewards(i));
                for (int j = 0; j < _t_reward.RewardItemLength; j++)
                {
                    Item _t_item = ItemTable.ItemsByKey(_t_reward.RewardItem(j).Value.ItemList);
                    // Only hero, hero card and hero card shard items are kept; other reward items
                    // never appear here.
                    if (_t_item.ItemType == EnumItemType.HeroCardShard || _t_item.ItemType == EnumItemType.HeroCard
                        || _t_item.ItemType == EnumItemType.Hero)
                    {
                        _t_rewardItems.Add(_t_item.Id);
                    }
                }
            }
            for (int i = 0; i < _m_lRewardList.Count; i++)
            {
                // Example: 5 hero items and 4 slots show only the first four. Each slot is given a
                // count of 0.
                if (i < _t_rewardItems.Count)
                {
                    _m_lRewardList[i].SetItemData(new ItemReward(_t_rewardItems[i], 0), false, false, true);
                    _m_lRewardList[i].showWnd();
                }
                else
                {
                    _m_lRewardList[i].hideWnd();
                }
            }
        }

        private void _onClickCityPos(GameObject _go)
        {
            // Clicking does nothing until SetData has stored a record.
            if (null == _m_vInfo)
                return;
            // The contention window hides before the camera moves. The call also passes the occupy
            // value from the city's reference data.
            SLGBasicUIWnd<GUIWndCityContentionWar, GUIMonoCityContentionWar>.instance.hideWnd();
            Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_m_vInfo.refData.PosX, _m_vInfo.refData.PosY), false, true, false, _m_vInfo.refData.Occupy);
        }

        private void _onClickItem(GUIWndBackpackItem _item)
        {
            ItemToolTips.instance.ShowItemDetail(_item);
        }
    }
}
