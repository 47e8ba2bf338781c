using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One level node on a chapter page (GUIWndChapter, GUIWndSubChapter): its number and name,
    /// the stars earned, the rewards it drops (shown while the chapter's reward view is on) and its
    /// state: locked, current or cleared. The go button opens the level's info window.
    /// </summary>
    public class GUIWndSubLevel : _ATALBasicUISubWnd<GUIMonoSubLevel>
    {
        private LevelDoc levelRef;
        private List<GUIWndBackpackItem> _m_lItemWndList = new List<GUIWndBackpackItem>();
        private List<ItemReward> itemReward = new List<ItemReward>();

        public GUIWndSubLevel(GUIMonoSubLevel _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (wnd.monoItemList != null)
            {
                for (int i = 0; i < wnd.monoItemList.Count; i++)
                {
                    _m_lItemWndList.Add(new GUIWndBackpackItem(wnd.monoItemList[i]));
                }
            }
            ALUGUICommon.combineBtnClick(wnd.btnGo, OnClickGo);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].discard();
            }
            _m_lItemWndList.Clear();
        }

        public LevelDoc LevelRef
        {
            get { return levelRef; }
        }

        /// <summary>
        /// Fills the node from the level row and puts it under _parent, at the parent's origin.
        /// </summary>
        public void SetData(LevelDoc _level, Transform _parent)
        {
            levelRef = _level;
            wnd.transform.SetParent(_parent);
            wnd.transform.localPosition = Vector3.zero;
            wnd.transform.localScale = Vector3.one;

            ALUGUICommon.setLabelTxt(wnd.txtOrder, _level.LevelNum);
            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(_level.Name));
            ALUGUICommon.setGameObjEnable(wnd.goNormalFlag, _level.DungeonsType == EnumDungeonsType.Normal);

            // First-clear rewards first, then the level's regular drop, as in the level info window.
            itemReward.Clear();
            for (int i = 0; i < _level.FirstRewardLength; i++)
            {
                var first = _level.FirstReward(i).Value;
                itemReward.Add(new ItemReward(first.ItemType, first.ItemNum));
            }
            if (RewardTable.ContainsKey(_level.Reward))
            {
                var reward = RewardTable.RewardsByKey(_level.Reward);
                for (int i = 0; i < reward.RewardItemLength; i++)
                {
                    itemReward.Add(new ItemReward(reward.RewardItem(i).Value.ItemList, 0));
                }
            }
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                if (i < itemReward.Count)
                {
                    _m_lItemWndList[i].SetItemData(itemReward[i]);
                    _m_lItemWndList[i].showWnd();
                }
                else
                {
                    _m_lItemWndList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// Cleared levels show their stars; the level now open to fight carries the current mark;
        /// a level not yet open shows the lock.
        /// </summary>
        public void SetLevelState()
        {
            LevelProgressInfo progress = Singleton<LevelMgr>.instance.GetLevelProgress(levelRef.Id);
            bool passed = progress != null;
            bool open = Singleton<LevelMgr>.instance.IsOpenLevel(levelRef, false);
            bool current = !passed && open && Singleton<LevelMgr>.instance.GetCurrentOpenLevel(levelRef.DungeonsType) == levelRef.Id;

            ALUGUICommon.setGameObjEnable(wnd.goPassed, passed);
            ALUGUICommon.setGameObjEnable(wnd.goCurrentBattle, current);
            ALUGUICommon.setGameObjEnable(wnd.goLock, !open);
            ALUGUICommon.setGameObjEnable(wnd.goStarsParent, passed);
            int stars = passed ? progress.evaluate : 0;
            if (wnd.goStars != null)
            {
                for (int i = 0; i < wnd.goStars.Count; i++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < stars);
                }
            }
            // The star reward marks: cleared with every star, or still locked.
            bool fullStars = wnd.goStars != null && wnd.goStars.Count > 0 && stars >= wnd.goStars.Count;
            ALUGUICommon.setGameObjEnable(wnd.goRewardPassed, fullStars);
            ALUGUICommon.setGameObjEnable(wnd.goRewardLock, !fullStars);
        }

        /// <summary>
        /// The chapter's reward view shows each level's drop in place of its stars.
        /// </summary>
        public void OnRewardShow(bool _isShow)
        {
            ALUGUICommon.setGameObjEnable(wnd.goReward, _isShow);
        }

        private void OnClickGo(GameObject _go)
        {
            if (!Singleton<LevelMgr>.instance.IsOpenLevel(levelRef, true))
            {
                return;
            }
            GUIWndDungeonInfo.instance.OpenLevelWnd(levelRef);
        }
    }
}
