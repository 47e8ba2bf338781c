/*
 * Shows the detail popup for one city science buff, along with the list of cities that carry it.
 * OpenWnd stores the science record, subscribes SetItemList to GuildMgr's GetCityBuffDetail event
 * and sends a request for that science id. When the reply list arrives, the handler keeps it and
 * shows the window with a callback that fills the rows, the icon and the name and description
 * texts. Rows are pooled in _m_lItemWndList and reused each time the window opens. Hiding the
 * window drops the event subscription, so every OpenWnd subscribes afresh.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using GC2GS;
    using UnityEngine;

    public class GUIWndGuildCityBuffInfo : SLGBasicUIWnd<GUIWndGuildCityBuffInfo, GUIMonoGuildCityBuffInfo>
    {
        /// <summary>
        /// Latest server reply; it is read by the parameterless SetItemList when the window is
        /// shown.
        /// </summary>
        private List<GC2GS.GC2GS_CityScience> itemInfoList;
        /// <summary>
        /// Row pool, which only grows; rows past the current reply's count are hidden rather than
        /// destroyed.
        /// </summary>
        private List<GUIWndGuildCityBuffInfoItem> _m_lItemWndList;
        private WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// Science record passed to OpenWnd; it supplies the icon, name and description keys.
        /// </summary>
        private RefData.CityScienceTypeDoc refData;

        public GUIWndGuildCityBuffInfo() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath =>
            GUIMonoGuildCityBuffInfo.assetPath;

        protected override string _monoObjName =>
            GUIMonoGuildCityBuffInfo.objName;

        protected override GarvaFen.ALResourceCore _resourceCore =>
            SLGGameResModule.instance;

        protected override void _onWndInitDone()
        {
            this._m_lItemWndList = new List<GUIWndGuildCityBuffInfoItem>();
            if (null != wnd.imgSkillIcon)
            {
                this._m_wIcon = new WCGGuiWndSprite(wnd.imgSkillIcon);
            }
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, new Action<GameObject>(this.OnClickClose));
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            // Pairs with the subscription in OpenWnd; without it, a later detail reply would call
            // showWnd and reopen a window the player closed.
            Singleton<GuildMgr>.instance.GetCityBuffDetail -= new Action<List<GC2GS_CityScience>>(this.SetItemList);
        }

        protected override void _onReset()
        {
            if (this._m_wIcon != null)
            {
                this._m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (this._m_wIcon != null)
            {
                this._m_wIcon.discard();
            }
            this._m_wIcon = null;
        }

        private void OnClickClose(GameObject _go)
        {
            base.hideWnd(null);
        }

        public void OpenWnd(RefData.CityScienceTypeDoc _refData)
        {
            this.refData = _refData;
            // Subscribe before sending, so the reply cannot arrive with no handler attached.
            Singleton<GuildMgr>.instance.GetCityBuffDetail += new Action<List<GC2GS_CityScience>>(this.SetItemList);
            WCGGSClientListener.instance.sendMesByLog(GCWriter_010_053_GuildCityScience.make_010_053_GuildCityScience(_refData.Id));
        }

        private void SetItemList(List<GC2GS.GC2GS_CityScience> _itemInfoList)
        {
            this.itemInfoList = _itemInfoList;
            // The parameterless overload is passed to showWnd as its callback, and that is where
            // the stored list is rendered.
            base.showWnd(new Action(this.SetItemList));
        }

        private void SetItemList()
        {
            GUIWndGuildCityBuffInfoItem item = null;
            // Reuses pooled rows and creates only the shortfall; e.g. with 3 pooled rows and 5
            // entries, rows 3 and 4 are created, and a later reply of 2 entries hides rows 2 to 4
            // in the loop below.
            for (int i = 0; i < this.itemInfoList.Count; i++)
            {
                if (i >= this._m_lItemWndList.Count)
                {
                    item = this.addItemWnd();
                    if (item == null)
                    {
                        continue;
                    }
                    this._m_lItemWndList.Add(item);
                }
                // A freshly created row was just appended at index i, so indexing covers both new
                // and reused rows.
                item = this._m_lItemWndList[i];
                item.SetData(this.itemInfoList[i]);
                item.showWnd();
            }
            for (int j = this.itemInfoList.Count; j < this._m_lItemWndList.Count; j++)
            {
                this._m_lItemWndList[j].hideWnd();
            }
            if (this._m_wIcon != null)
            {
                WCGGuiWndSprite icon = this._m_wIcon;
                // Value requires the record to have an icon at index 0; both MainId and SubId come
                // from that entry.
                RefData.StructCommonResource? nullable = this.refData.ScienceIcon(0);
                int mainId = nullable.Value.MainId;
                nullable = this.refData.ScienceIcon(0);
                icon.setTexture(mainId, nullable.Value.SubId);
            }
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(this.refData.ScienceName));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, SLGLanguageSqlite.instance.GetLanguage(this.refData.ScienceIntroduce));
        }

        private GUIWndGuildCityBuffInfoItem addItemWnd()
        {
            // Clones the template row and puts it under goParent at zero local position and unit
            // scale, so the layout places it.
            GUIMonoGuildCityBuffInfoItem objA = UnityEngine.Object.Instantiate<GUIMonoGuildCityBuffInfoItem>(wnd.monoItem);
            GUIWndGuildCityBuffInfoItem item = new GUIWndGuildCityBuffInfoItem(objA);
            item.wnd.transform.SetParent(wnd.goParent.transform);
            item.wnd.transform.localPosition = UnityEngine.Vector3.zero;
            item.wnd.transform.localScale = UnityEngine.Vector3.one;
            item.showWnd();
            return item;
        }
    }
}
