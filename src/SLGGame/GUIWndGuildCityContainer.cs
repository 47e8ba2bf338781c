/*
 * Lists the guild's cities as reusable rows. SetItemList walks the dictionary values in
 * enumeration order, grows the row pool as needed, fills each row and marks cities found in
 * GuildMgr's occupyNewCityList, then hides leftover rows. While shown, the container listens for
 * GUILD_UPDATE_CITY_UPGRADE; UpdateWnd then re-sorts GuildMgr's city dictionary and refills the
 * list. Showing and hiding the container passes straight through to every pooled row.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;

    public class GUIWndGuildCityContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildCityItem, GUIMonoGuildCityContainer, GUIWndGuildCityItem>
    {
        /// <summary>
        /// Pool of rows; it only grows, and rows beyond the current data are hidden.
        /// </summary>
        private List<GUIWndGuildCityItem> _m_lItemWndList;

        public GUIWndGuildCityContainer(GUIMonoGuildCityContainer _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndGuildCityItem _createItemWnd(GUIMonoGuildCityItem _itemMono) => 
            new GUIWndGuildCityItem(_itemMono);

        protected override void _onWndInitDone()
        {
            this._m_lItemWndList = new List<GUIWndGuildCityItem>();
        }

        protected override void _onShowWnd()
        {
            if (this._m_lItemWndList != null)
            {
                for (int i = 0; i < this._m_lItemWndList.Count; i++)
                {
                    this._m_lItemWndList[i].showWnd();
                }
            }
            // Updates are received only while visible; the registration is undone in _onHideWnd.
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, new MsgCallBack(this.UpdateWnd));
        }

        protected override void _onHideWnd()
        {
            if (this._m_lItemWndList != null)
            {
                for (int i = 0; i < this._m_lItemWndList.Count; i++)
                {
                    this._m_lItemWndList[i].hideWnd();
                }
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, new MsgCallBack(this.UpdateWnd));
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public void SetItemList(Dictionary<long, GuildCityInfo> _itemInfoList)
        {
            // A null dictionary leaves the existing rows exactly as they were.
            if (_itemInfoList != null)
            {
                GUIWndGuildCityItem item = null;
                int rowIndex = 0;
                // Row order follows the dictionary's enumeration order, which is why UpdateWnd
                // sorts before refilling.
                foreach (GuildCityInfo info in _itemInfoList.Values)
                {
                    if (rowIndex >= this._m_lItemWndList.Count)
                    {
                        item = this.addItemWnd();
                        if (item == null)
                        {
                            continue;
                        }
                        this._m_lItemWndList.Add(item);
                    }
                    item = this._m_lItemWndList[rowIndex];
                    item.SetData(info, Singleton<GuildMgr>.instance.occupyNewCityList);
                    item.showWnd();
                    // rowIndex advances only for rows that were actually filled.
                    rowIndex++;
                }
                // Hides surplus pooled rows; e.g. 6 pooled rows and 4 cities hides rows 4 and 5.
                for (int i = _itemInfoList.Count; i < this._m_lItemWndList.Count; i++)
                {
                    this._m_lItemWndList[i].hideWnd();
                }
            }
        }

        private void UpdateWnd(object _obj)
        {
            // The dictionary is passed by ref, so the field is read again on the next line rather
            // than cached beforehand.
            Singleton<GuildMgr>.instance.SortedGuildCity(ref Singleton<GuildMgr>.instance.guildWorldCityInfoDic);
            this.SetItemList(Singleton<GuildMgr>.instance.guildWorldCityInfoDic);
        }
    }
}
