/*
 * Drives one slot row in the building job-assignment list. It wraps the row's hero icon and two
 * attribute lists (inline and tooltip), fills them from the castle appointment table entry at one
 * index, and sends clicks to BuildingSetJobMgr. RefreshItem fills the static text and attributes
 * once per init cycle, guarded by _m_vInit, and then always calls RefreshIcon. RefreshIcon
 * recomputes the lock, add, red-dot and hero-icon state from current manager data. _onReset and
 * _onDiscard clear _m_vInit so the next RefreshItem rebuilds the static part, and until
 * RefreshItem runs, clicks act on slot index 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using GarvaFen;
using static SLGGame.HeroModule;

//-----------------------------------------------------------------------------
namespace SLGGame
{
    public class GUIWndBuildingSetJobSubItem : _ATALBasicUISubWnd<GUIMonoBuildingSetJobSubItem>
    {
        public GUIWndBuildingSetJobSubItem(GUIMonoBuildingSetJobSubItem _wnd) : base(_wnd) {}

        /// <summary>
        /// Slot index into CastleAppointDocTable and the key for BuildingSetJobMgr lookups. It is
        /// set only by the first RefreshItem after init or reset.
        /// </summary>
        private int                         _m_vIndex;
        private GUIWndHeroIconItem          _m_wHeroIcon;
        private List<GUIWndAttribute>       _m_wAttrList;
        private List<GUIWndAttribute>       _m_wAttrListTips;

        /// <summary>
        /// True once RefreshItem has filled the name, level and attribute views; false makes the
        /// next RefreshItem redo them.
        /// </summary>
        private bool                        _m_vInit = false;

        //---------------------------------------------------------------------
        protected override void _onWndInitDone()
        {

            // The hero icon is wrapped only if the mono exposes it, which is why later code
            // null-checks _m_wHeroIcon.
            if (null != wnd.heroSelect)
            {
                _m_wHeroIcon = new GUIWndHeroIconItem(wnd.heroSelect);
            }

            // The wrapper lists are always created, possibly empty, so refresh and reset can
            // iterate them; their counts cap how many attributes can be shown.
            _m_wAttrList = new List<GUIWndAttribute>();
            if (null != wnd.attributeList)
            {
                for (int i = 0; i < wnd.attributeList.Count; ++i)
                {
                    _m_wAttrList.Add(new GUIWndAttribute(wnd.attributeList[i]));
                }
            }

            _m_wAttrListTips = new List<GUIWndAttribute>();
            if (null != wnd.attributeListTips)
            {
                for (int i = 0; i < wnd.attributeListTips.Count; ++i)
                {
                    _m_wAttrListTips.Add(new GUIWndAttribute(wnd.attributeListTips[i]));
                }
            }

            _m_vInit = false;

            // The select button opens hero choice or unassigns, the tips button toggles the
            // tooltip panel, and a plain click on the drag item unassigns.
            ALUGUICommon.combineBtnClick(wnd.btnSelect,    OnClickSelcet);
            ALUGUICommon.combineBtnClick(wnd.btnAttrTips,  OnClickAttrTips);
            if (null != wnd.dragItem)
            {
                ALUGUICommon.combineBtnClick(wnd.dragItem.gameObject,   OnClickHero );
            }

        }

        //---------------------------------------------------------------------
        protected override void _onShowWnd()
        {

        }

        //---------------------------------------------------------------------
        protected override void _onHideWnd()
        {

        }

        //---------------------------------------------------------------------
        protected override void _onReset()
        {
            if (_m_wHeroIcon != null)
                _m_wHeroIcon.resetWnd();

            if (null != _m_wAttrList)
            {
                for (int i = 0; i < _m_wAttrList.Count; ++i)
                {
                    _m_wAttrList[i].resetWnd();
                }
            }

            if (null != _m_wAttrListTips)
            {
                for (int i = 0; i < _m_wAttrListTips.Count; ++i)
                {
                    _m_wAttrListTips[i].resetWnd();
                }
            }

            // Clearing the flag makes the next RefreshItem refill labels and attributes, possibly
            // for a different index.
            _m_vInit = false;
        }

        //---------------------------------------------------------------------
        protected override void _onDiscard()
        {
            if (_m_wHeroIcon != null)
            {
                _m_wHeroIcon.discard();
                _m_wHeroIcon = null;
            }

            if (null != _m_wAttrList)
            {
                for (int i = 0; i < _m_wAttrList.Count; ++i)
                {
                    _m_wAttrList[i].discard();
                }
                // The lists are nulled after discard; RefreshItem and _onReset skip null lists, so
                // a later refresh only updates icon state.
                _m_wAttrList.Clear();
                _m_wAttrList = null;
            }

            if (null != _m_wAttrListTips)
            {
                for (int i = 0; i < _m_wAttrListTips.Count; ++i)
                {
                    _m_wAttrListTips[i].discard();
                }
                _m_wAttrListTips.Clear();
                _m_wAttrListTips = null;
            }

            _m_vInit = false;
        }    

        //---------------------------------------------------------------------
        private void OnClickSelcet(GameObject _go)
        {
            // A result of -1 from GetSetJob means no hero is assigned to this slot.
            int     _actor_id = Singleton<BuildingSetJobMgr>.instance.GetSetJob(_m_vIndex);

            // The slot is recorded as the manager's setJobIndex before either branch, whether the
            // slot is empty or filled.
            Singleton<BuildingSetJobMgr>.instance.setJobIndex = _m_vIndex;
            if (_actor_id == -1)
            {
                //open hero select module
                SLGBasicUIWnd<GUIWndBuildingSetJob, GUIMonoBuildingSetJob>.instance.OpenSelectHero();
                return;
            }

            // This second lookup reads the same slot, so ActorCastleJobRemove receives the value
            // GetSetJob returns for this slot, together with the slot index.
            int     _build_id = Singleton<BuildingSetJobMgr>.instance.GetSetJob(_m_vIndex);
            Singleton<BuildingSetJobMgr>.instance.ActorCastleJobRemove(_build_id,_m_vIndex);
        }

        //---------------------------------------------------------------------
        private void OnClickHero(GameObject _go)
        {
            // Ignored while the drag item reports dragging, so a drag does not count as a click.
            if (wnd.dragItem != null && wnd.dragItem.draging)
                return;
            
            int     _actor_id = Singleton<BuildingSetJobMgr>.instance.GetSetJob(_m_vIndex);

            Singleton<BuildingSetJobMgr>.instance.setJobIndex = _m_vIndex;
            // Unlike the select button, a click on an empty slot does nothing here; a filled slot
            // is unassigned the same way.
            if (_actor_id == -1)
            {
                return;
            }

            int     _build_id = Singleton<BuildingSetJobMgr>.instance.GetSetJob(_m_vIndex);
            Singleton<BuildingSetJobMgr>.instance.ActorCastleJobRemove(_build_id,_m_vIndex);
        }

        //---------------------------------------------------------------------
        private void OnClickAttrTips(GameObject _go)
        {
            if (null == wnd.goAttrTips)
                return;

            // Closing the tooltip also calls DelSLGGraphicRaycaster; opening it registers the tips
            // button and the panel with SetSLGGraphicRaycaster.
            if(wnd.goAttrTips.activeSelf)
            {
                GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goAttrTips);
                DelSLGGraphicRaycaster();
            }else{
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goAttrTips);
                SetSLGGraphicRaycaster(new List<GameObject>(){ wnd.btnAttrTips },wnd.goAttrTips);
            }

        }

        //---------------------------------------------------------------------
        public void RefreshItem(int _index)
        {
            // Indexes past the table end are ignored entirely, including the icon refresh.
            if (_index >= RefData.CastleAppointDocTable.Count)
            {
                return;
            }

            if (_m_vInit == false)
            {
                _m_vInit = true;

                _m_vIndex = _index;
                wnd.setjobIndex = _m_vIndex;

                var doc = RefData.CastleAppointDocTable.CastleAppointDocs(_index);

                ALUGUICommon.setLabelTxt(wnd.txtLv, SLGLanguageSqlite.instance.getLanguage("Level",doc.Level));
                ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.getLanguage(doc.Name));

                if (null != _m_wAttrList)
                {
                    // Shows as many attributes as both the doc and the wrapper list allow, then
                    // hides the leftover wrappers; e.g. 2 doc attributes and 4 wrappers show
                    // wrappers 0–1 and hide 2–3.
                    int len = (int)doc.AttributeLength;
                    for (int i = 0; i < len && i < _m_wAttrList.Count; ++i)
                    {
                        string str = doc.Attribute(i).Value.Value.ToString();
                        // Only the first attribute is shown as a percentage of its stored value
                        // divided by 100, e.g. 1250 becomes 12.5%; the others show the raw number.
                        if (i == 0)
                        {
                            str = StringUtil.StringBuild(((float)doc.Attribute(i).Value.Value / 100.0f).ToString(), "%");
                        }
                        _m_wAttrList[i].SetRuneAttr(doc.Attribute(i).Value.Type,str);
                        _m_wAttrList[i].showWnd();
                    }

                    for (int k = len; k < _m_wAttrList.Count; ++k)
                    {
                        _m_wAttrList[k].hideWnd();
                    }
                }

                if (null != _m_wAttrListTips)
                {
                    // This is the same fill as the inline list, applied to the tooltip copies so
                    // both views show the same values.
                    int len = (int)doc.AttributeLength;
                    for (int i = 0; i < len && i < _m_wAttrListTips.Count; ++i)
                    {
                        string str = doc.Attribute(i).Value.Value.ToString();
                        if (i == 0)
                        {
                            str = StringUtil.StringBuild(((float)doc.Attribute(i).Value.Value / 100.0f).ToString(), "%");
                        }
                        _m_wAttrListTips[i].SetRuneAttr(doc.Attribute(i).Value.Type,str);
                        _m_wAttrListTips[i].showWnd();
                    }

                    for (int k = len; k < _m_wAttrListTips.Count; ++k)
                    {
                        _m_wAttrListTips[k].hideWnd();
                    }
                }

            }

            // Runs on every call, so lock and hero state update even when the static data was
            // filled earlier.
            RefreshIcon(_index);
        }
        //---------------------------------------------------------------------
        public void RefreshIcon(int _index)
        {
            var doc = RefData.CastleAppointDocTable.CastleAppointDocs(_index);
            // _unlock is the negated result of CheckConsumeCastleLevel for doc.CastleLevel; when
            // true, the lock overlay shows and the select button is disabled.
            bool _unlock = !Singleton<CharacterMgr>.instance.CheckConsumeCastleLevel(doc.CastleLevel, false);
            int _actor_id = Singleton<BuildingSetJobMgr>.instance.GetSetJob(_index);

            ALUGUICommon.setGameObjEnable(wnd.goLock, _unlock);
            // The add marker shows only on an empty slot with _unlock false; the red dot also
            // needs ExistJobConfig to return true.
            ALUGUICommon.setGameObjEnable(wnd.goAdd, !_unlock && _actor_id == -1 );
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, !_unlock && _actor_id == -1 && Singleton<BuildingSetJobMgr>.instance.ExistJobConfig());
            ALUGUICommon.setButtonEnable(wnd.btnSelect, !_unlock);

            if (_m_wHeroIcon != null)
            {
                // A filled slot loads the hero's data into the icon and forces its GameObject
                // active; an empty slot hides the icon.
                if(_actor_id != - 1)
                {
                    DataHero      _hero = BizHero.GetDataHero(_actor_id);
                    _m_wHeroIcon.SetItemInfo(_hero);
                    _m_wHeroIcon.showWnd();
                    ALUGUICommon.setGameObjEnable(_m_wHeroIcon.wnd.gameObject, true);
                }
                else
                {
                    _m_wHeroIcon.hideWnd();
                }
            }

            if(null != wnd.dragItem)
            {
                // The drag item always receives the current actor id (-1 when empty) and the slot
                // index.
                wnd.dragItem.InitInfo(_actor_id, _index);
            }
        }
    }
}
