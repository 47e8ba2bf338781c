/*
 * Pools level-reward item windows and binds one to each LevelReward entry. It reuses existing
 * windows, creates more through addItemWnd when the list is longer than the pool, and hides the
 * windows that are not needed.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndLevelRewardGrid : _ATALUGUISubWndBasicContainer<GUIMonoLevelRewardItem, GUIMonoLevelRewardGrid, GUIWndLevelRewardItem>
    {
        private List<GUIWndLevelRewardItem> _m_lItemWndList;

        public GUIWndLevelRewardGrid(GUIMonoLevelRewardGrid _containerMono) : base(_containerMono) { }

        protected override GUIWndLevelRewardItem _createItemWnd(GUIMonoLevelRewardItem _itemMono)
        {
            return new GUIWndLevelRewardItem(_itemMono);
        }

        protected override void _onHideWnd()
        {
            
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndLevelRewardItem>();
        }

        public void SetItemList(List<LevelReward> _rewardlist)
        {

            GUIWndLevelRewardItem itemWnd = null;

            // Indexes in the pool match indexes in the list, so item window n always displays
            // reward n.
            for (int index = 0; index < _rewardlist.Count; index++)
            {
                if (index >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();

                    if (itemWnd == null)
                    {
                        // When addItemWnd returns null, the reward is skipped and the pool does
                        // not grow.
                        continue;
                    }

                    _m_lItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lItemWndList[index];
                itemWnd.SetItemData(_rewardlist[index]);

                itemWnd.showWnd();
            }

            // Hides windows left from an earlier, longer list. For example, a pool of 4 with 2
            // rewards hides windows 2 and 3.
            for (int index = _rewardlist.Count; index < _m_lItemWndList.Count; index++)
            {
                _m_lItemWndList[index].hideWnd();
            }

        }
    }
}
