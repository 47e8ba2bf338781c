/*
 * Shows the contents of a special gift in a pop-up on the addition layer. OpenWnd stores the gift
 * id and shows the window, and every show rebuilds the item list from that id. Rebuilding reads
 * the gift row in SpecialGiftTable, pairs each item id with its count, and hands the resulting
 * list to the preview container. An id missing from the table hides the window instead. The close
 * button simply hides the window.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndSpecialGiftPreview : SLGBasicUIWnd<GUIWndSpecialGiftPreview, GUIMonoSpecialGiftPreview>
    {
        private GUIWndSpecialGiftPreviewContainer _m_wGUIWndSpecialGiftPreviewContainer;
        private List<ItemInfo> _m_vItemList;
        /// <summary>
        /// This is the gift id shown on the next showWnd, so it has to be set through OpenWnd
        /// before showing.
        /// </summary>
        private int giftId;

        public GUIWndSpecialGiftPreview() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSpecialGiftPreview.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSpecialGiftPreview.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.SpecialGiftPreviewContainerMono)
            {
                _m_wGUIWndSpecialGiftPreviewContainer = new GUIWndSpecialGiftPreviewContainer(wnd.SpecialGiftPreviewContainerMono);
            }

            _m_vItemList = new List<ItemInfo>();
            ALUGUICommon.combineBtnClick(wnd.btnClose, this.OnClickClose);
        }

        /// <summary>
        /// The gift is rebuilt on every show, so reopening with a different id never shows stale
        /// items.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshItemInfo(giftId);
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wGUIWndSpecialGiftPreviewContainer != null)
            {
                _m_wGUIWndSpecialGiftPreviewContainer.resetWnd();
            }

        }

        protected override void _onDiscard()
        {
            if (_m_wGUIWndSpecialGiftPreviewContainer != null)
            {
                _m_wGUIWndSpecialGiftPreviewContainer.discard();
            }

            _m_wGUIWndSpecialGiftPreviewContainer = null;

        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }


        /// <summary>
        /// This relies on _m_vItemList, which _onWndInitDone creates.
        /// </summary>
        public void RefreshItemInfo(int _id)
        {
            // An unknown gift id closes the pop-up instead of showing an empty list.
            if (SpecialGiftTable.ContainsKey(_id) == false)
            {
                hideWnd();
                return;
            }

            var gift = SpecialGiftTable.SpecialGiftsByKey(_id);
            _m_vItemList.Clear();
            // Itemid(i) and Itemnum(i) are read by the same index. For example, ids [10, 20] with
            // counts [5, 1] give two entries, 10×5 and 20×1.
            for (int i = 0; i < gift.ItemidLength; i++)
            {
                ItemInfo info = new ItemInfo();
                info.SetData(gift.Itemid(i), gift.Itemnum(i));
                _m_vItemList.Add(info);
            }

            if (_m_wGUIWndSpecialGiftPreviewContainer != null)
            {
                _m_wGUIWndSpecialGiftPreviewContainer.SetItemList(_m_vItemList);
            }
        }

        /// <summary>
        /// Setting the id before showWnd matters because _onShowWnd reads giftId to build the list.
        /// </summary>
        public void OpenWnd(int _id)
        {
            giftId = _id;
            this.showWnd();
        }
    }
}
