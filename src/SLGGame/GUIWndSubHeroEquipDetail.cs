/*
 * Shows the equipment resonance list for the hero currently selected in GUIWndHeroInfoNEW, with
 * one item for each EquipResTable row. Every item gets the same resonance level: the lowest level
 * among the hero's equipped items, or 0 unless exactly four are equipped. Item windows are created
 * when needed and kept in _m_lItemWndList, so later refreshes reuse them. While the window is
 * shown it listens for UPDATE_EQUIP_INFO and rebuilds itself; the registration in _onShowWnd and
 * the removal in _onHideWnd have to stay paired.
 */
using System.Collections.Generic;
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndSubHeroEquipDetail : _ATALBasicUISubWnd<GUIMonoSubHeroEquipDetail>
    {
        private const int MAX_EQUIP_COUNT = 4;
        /// <summary>
        /// Ends up as the Id of the last row, in key order, whose MinLv is no higher than the
        /// hero's resonance level.
        /// </summary>
        private int minLevelTableID;
        private List<GUIWndSubEquipResonance> _m_lItemWndList;

        public GUIWndSubHeroEquipDetail(GUIMonoSubHeroEquipDetail _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndSubEquipResonance>();
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SetData();
            // Scrolls the list back to the top each time the window opens.
            wnd.scrollRect.verticalNormalizedPosition = 1;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateEquipInfo);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateEquipInfo);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// Hiding this panel also re-enables the hero preview object in the main hero window.
        /// </summary>
        private void OnClickClose(UnityEngine.GameObject _go)
        {
            hideWnd();
            ALUGUICommon.setGameObjEnable(GUIWndHeroInfoNEW.instance.WndHeroPreview.getGameObj(), true);
        }

        public void SetData()
        {
            var heroId = GUIWndHeroInfoNEW.instance.CurHeroData.hero_id;
            var dataHero = BizHero.GetDataHero(heroId);

            GUIWndSubEquipResonance itemWnd = null;
            // Rows are looked up by key i + 1, so this walks the keys 1 to Count in order.
            for (int i = 0, count = EquipResTable.Count; i < count; i++)
            {
                // A new item window is created only when there are more rows than existing
                // windows; existing windows are reused in order.
                if (i >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();
                    if (itemWnd == null)
                        continue;
                    _m_lItemWndList.Add(itemWnd);
                }
                itemWnd = _m_lItemWndList[i];
                itemWnd.SetContent(EquipResTable.EquipRessByKey(i + 1), GetSatisfyConditionsLevel(dataHero.EquipInfosDic));
                itemWnd.showWnd();
                if (EquipResTable.EquipRessByKey(i + 1).MinLv <= GetSatisfyConditionsLevel(dataHero.EquipInfosDic))
                    minLevelTableID = EquipResTable.EquipRessByKey(i + 1).Id;
            }
        }

        private GUIWndSubEquipResonance addItemWnd()
        {
            var go = UnityEngine.Object.Instantiate(wnd.monoEquipResonance);
            var oneWnd = new GUIWndSubEquipResonance(go);
            oneWnd.wnd.transform.SetParent(wnd.goEquipResParent.transform);
            oneWnd.wnd.transform.localPosition = UnityEngine.Vector3.zero;
            oneWnd.wnd.transform.localScale = UnityEngine.Vector3.one;
            oneWnd.showWnd();
            return oneWnd;
        }

        /// <summary>
        /// Returns 0 unless exactly four items are equipped; otherwise it returns the lowest level,
        /// so levels 5, 3, 7 and 4 give 3.
        /// </summary>
        private int GetSatisfyConditionsLevel(Dictionary<long, EquipmentInfo> _infoDic)
        {
            if (_infoDic.Count != MAX_EQUIP_COUNT)
                return 0;
            int result = int.MaxValue;
            foreach (var kv in _infoDic)
            {
                if (kv.Value.level < result)
                {
                    result = kv.Value.level;
                }
            }
            return result;
        }

        private void OnUpdateEquipInfo(object _objs)
        {
            SetData();
        }
    }
}
