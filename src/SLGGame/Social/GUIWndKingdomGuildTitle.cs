/*
 * Lists the guild-type titles from the title table in the view's slots, one title per slot in
 * table order, and shows which guild holds each. Init pairs each slot with a table row and records
 * that row in _m_lTitleRows. Each show draws the title data once, then the holders through
 * RefreshGuilds. Holder changes and king changes both redraw the holders, because each item's add
 * and revoke buttons depend on whether the player is king.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 联盟头衔界面（国王界面打开）：头衔表里的联盟头衔依次放进视图的头衔格，多出的格子隐藏；
    /// 每个头衔显示持有的联盟，国王授予（选联盟）与收回，头衔变化经 UPDATE_GUILD_TITLE 刷新
    /// </summary>
    public class GUIWndKingdomGuildTitle : SLGBasicUIWnd<GUIWndKingdomGuildTitle, GUIMonoKingdomGuildTitle>
    {
        private List<GUIWndKingdomGuildTitleItem> _m_wItemList = new List<GUIWndKingdomGuildTitleItem>();
        /// <summary>各头衔格的头衔在表里的行号（与 _m_wItemList 一一对应，没有头衔的格子不在其中）</summary>
        private List<int> _m_lTitleRows = new List<int>();

        public GUIWndKingdomGuildTitle()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoKingdomGuildTitle.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoKingdomGuildTitle.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            if (null == wnd.guildTitleItemList)
                return;
            // i walks the slots and j walks the table rows; j skips rows of other types, and each
            // slot takes the next guild title. Example: row types Guild, Player, Guild with three
            // slots give slot 0 row 0, slot 1 row 2, and slot 2 hidden.
            for (int i = 0, j = 0; i < wnd.guildTitleItemList.Count; i++)
            {
                // 下一个联盟头衔
                while (j < GrandMapTitleTable.Count && GrandMapTitleTable.GrandMapTitles(j).Type != EnumGrandMapTitleType.Guild)
                    j++;
                if (j >= GrandMapTitleTable.Count)
                {
                    // Slots beyond the last guild title are hidden and get no item, which keeps
                    // _m_wItemList and _m_lTitleRows the same length.
                    ALUGUICommon.setGameObjEnable(wnd.guildTitleItemList[i], false);
                    continue;
                }
                _m_wItemList.Add(new GUIWndKingdomGuildTitleItem(wnd.guildTitleItemList[i]));
                // j is advanced after storing, so the next slot searches from the following row.
                _m_lTitleRows.Add(j++);
            }
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_TITLE, UpdateGuildTitle);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateGuildTitle);
            for (int i = 0; i < _m_wItemList.Count; i++)
            {
                _m_wItemList[i].showWnd();
                // Title data is read from the table again on every show.
                _m_wItemList[i].RefreshItem(GrandMapTitleTable.GrandMapTitles(_m_lTitleRows[i]));
            }
            RefreshGuilds();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_TITLE, UpdateGuildTitle);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SERVER_KING, UpdateGuildTitle);
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_wItemList.Count; i++)
                _m_wItemList[i].resetWnd();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_wItemList.Count; i++)
                _m_wItemList[i].discard();
            _m_wItemList.Clear();
            _m_lTitleRows.Clear();
        }

        private void UpdateGuildTitle(object _obj)
        {
            RefreshGuilds();
        }

        /// <summary>各头衔持有的联盟</summary>
        private void RefreshGuilds()
        {
            for (int i = 0; i < _m_wItemList.Count; i++)
                _m_wItemList[i].RefreshGuild(Singleton<PlayerTitleMgr>.instance.GetOwnTitleGuild(GrandMapTitleTable.GrandMapTitles(_m_lTitleRows[i]).Id));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
