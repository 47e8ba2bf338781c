/*
 * Shows a strength-point window with the player's total points and one row per strength category.
 * When init is done, the outer window wraps the container mono in a container object, if the mono
 * has one, and hooks up the close button. Each time the window is shown, it writes the total and
 * then asks the container to refresh. The container walks the StrengthClientType values and fills
 * one item per kept value, reusing items it already has. Each item switches between a title layout
 * and a name/value layout.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    public class GUIWndPlayerStrengthPoint : SLGBasicUIWnd<GUIWndPlayerStrengthPoint,GUIMonoPlayerStrengthPoint>
    {
        /// <summary>
        /// Stays null unless init finds a container mono, so every use below checks it for null
        /// first.
        /// </summary>
        private GUIWndPlayerStrengthPointContainer _m_wGUIWndPlayerStrengthPointContainer = null;

        public GUIWndPlayerStrengthPoint():
            base(GarvaFen.EALUIWndLayer.ADDITION)
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoPlayerStrengthPoint.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoPlayerStrengthPoint.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            // Without the mono nothing is wired, including the close button.
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.PlayerStrengthPointContainerMono)
            {
                _m_wGUIWndPlayerStrengthPointContainer = new GUIWndPlayerStrengthPointContainer(wnd.PlayerStrengthPointContainerMono);
            }
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        /// <summary>
        /// The refresh runs on every show, so the numbers come from StrengthMgr as it is at that
        /// moment, not as it was when the window was built.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshPoint();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wGUIWndPlayerStrengthPointContainer != null)
            {
                _m_wGUIWndPlayerStrengthPointContainer.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wGUIWndPlayerStrengthPointContainer != null)
            {
                _m_wGUIWndPlayerStrengthPointContainer.discard();
                _m_wGUIWndPlayerStrengthPointContainer = null;
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void RefreshPoint()
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTotalPoint, StrengthMgr.instance.GetTotalPoint());
            if(_m_wGUIWndPlayerStrengthPointContainer!=null)
            {
                _m_wGUIWndPlayerStrengthPointContainer.RefreshContainer();
            }
        }
    }

    public class GUIWndPlayerStrengthPointContainer : GarvaFen._ATALUGUISubWndBasicContainer<GUIMonoPlayerStrengthPointItem, GUIMonoPlayerStrengthPointContainer, GUIWndPlayerStrengthPointItem>
    {
        /// <summary>
        /// Types in this list are drawn as header rows with no value shown; every other kept type
        /// gets a name/value row.
        /// </summary>
        private List<StrengthClientType> _m_lTitleList = new List<StrengthClientType>()
            {
                StrengthClientType.Develop,
                StrengthClientType.Battle,
                StrengthClientType.Lord,
                StrengthClientType.Hero,
            };

        /// <summary>
        /// Created in _onWndInitDone and set to null on discard, so RefreshContainer may only run
        /// between the two.
        /// </summary>
        private List<GUIWndPlayerStrengthPointItem> _m_lItemList = null;
        public GUIWndPlayerStrengthPointContainer(GUIMonoPlayerStrengthPointContainer _containerMono):
            base(_containerMono)
        {
        }

        protected override GUIWndPlayerStrengthPointItem _createItemWnd(GUIMonoPlayerStrengthPointItem _itemMono)
        {
            return new GUIWndPlayerStrengthPointItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            _m_lItemList = new List<GUIWndPlayerStrengthPointItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Only the references are cleared, so the next refresh adds items again starting at
            // index 0.
            if (_m_lItemList != null)
            {
                _m_lItemList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_lItemList != null)
            {
                _m_lItemList.Clear();
                _m_lItemList = null;
            }
        }

        public void RefreshContainer()
        {
            // _index counts only the values that are kept, so rows follow the enum's declaration
            // order with NONE and Artifact taken out.
            int _index = 0;
            foreach (StrengthClientType _type in Enum.GetValues(typeof(StrengthClientType)))
            {
                if (_type == StrengthClientType.NONE || _type==StrengthClientType.Artifact)
                {
                    continue;
                }

                bool _titleItem = _m_lTitleList.Contains(_type);
                // The list grows by one item when the row index reaches its count; existing items
                // are reused and only new ones get showWnd, and the list never shrinks.
                if (_m_lItemList.Count <= _index)
                {
                    _m_lItemList.Add(addItemWnd());
                    _m_lItemList[_index].showWnd();
                }

                // The language key is the prefix plus the enum name, e.g. "StrengthType_Battle";
                // the point value is fetched for title rows too but is ignored there.
                string _name = StringUtil.StringBuild("StrengthType_", _type.ToString());
                _m_lItemList[_index].RefrshItem(_titleItem, SLGLanguageSqlite.instance.getLanguage(_name),
                    StrengthMgr.instance.GetPoint(_type));
                _index++;
            }
        }
    }

    public class GUIWndPlayerStrengthPointItem : GarvaFen._ATALBasicUISubWnd<GUIMonoPlayerStrengthPointItem>
    {
        public GUIWndPlayerStrengthPointItem(GUIMonoPlayerStrengthPointItem _wnd):
            base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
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
        }

        /// <summary>
        /// Title rows hide goBonus, show goTitle and write only txtTitle; other rows do the reverse
        /// and fill txtName and txtValue.
        /// </summary>
        public void RefrshItem(bool _isTitle,string _name, long _value)
        {
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goBonus, !_isTitle);
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goTitle, _isTitle);
            if (_isTitle)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTitle, _name);
            }
            else
            {
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtName, _name);
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtValue, _value);
            }
        }
    }
}
