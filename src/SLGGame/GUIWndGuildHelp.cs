/*
 * Drives the guild help window, which shows a contribution progress bar and two lists: the
 * player's own help requests and other members' requests. Showing the window draws it at once and
 * then subscribes to UPDATE_GUILD_HELP_LIST, so data changes redraw it while it is open; hiding it
 * removes that subscription. Each redraw reads GuildMgr and GeneralTable, fills the bar, and then
 * refreshes both lists. The lists reuse pooled item windows: entries take the first slots, surplus
 * slots are hidden, and new windows are made only when the pool is too small.
 */
using GarvaFen;
using UnityEngine;
using GC2GS;
using SLGGame.RefData;

using System.Collections.Generic;
using UT = UnityEngine;
using UU = UnityEngine.UI;

namespace SLGGame
{
	// # class GUIWndGuildHelp
	public class GUIWndGuildHelp : SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>
	{
		/// <summary>
		/// The window is created on the ADDITION layer.
		/// </summary>
		public GUIWndGuildHelp():
			base(EALUIWndLayer.ADDITION)
		{}

		protected override string _monoAssetPath
        {
            get { return GUIMonoGuildHelp.assetPath; }
        }

		protected override string _monoObjName { get { return GUIMonoGuildHelp.objName; } }
		protected override ALResourceCore _resourceCore
		{
            get{ return SLGGameResModule.instance; }
        }

		/// <summary>
		/// The pools are created here, so both list refreshes depend on init having run first.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if(null == wnd)
			{ return; }

            _m_lMyItemWndList = new List<GUIWndSubGuildHelpMyAccItem>();
            _m_lOtherItemWndList = new List<GUIWndSubGuildHelpOtherAccItem>();

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.btnAllAccelerated, _onClickAllAcce);
         }

		/// <summary>
		/// The redraw runs before registering so the window is current at the moment it opens, and
		/// later updates then arrive through the message.
		/// </summary>
		protected override void _onShowWnd()
		{
            _onRefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, _onRefreshWnd);         
        }

		protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, _onRefreshWnd);
        }

		protected override void _onReset(){}

		protected override void _onDiscard(){}

		void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// This only sends the one-key help request; the lists stay as they are until _onRefreshWnd
        /// runs again.
        /// </summary>
        void _onClickAllAcce(GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_035_GuildOneKeyHelp();
        }

        public void OpenGuildHelpWnd()
        {
            showWnd();
        }

		/// <summary>
		/// The message payload is ignored, since everything is read from GuildMgr and GeneralTable.
		/// Example: 3 helps times a per-help reward of 10 gives 30, and a limit of 5 gives a
		/// maximum of 50, so the label reads "30/50" and the slider is set to 0.6.
		/// </summary>
		void _onRefreshWnd(object _objs)
        {
            int contribution = Singleton<GuildMgr>.instance.guildHelpTimes * (GeneralTable.Instance.GuildHelpRewardOnce);
            int maxContribution = GeneralTable.Instance.GuildHelpRewardLimit * GeneralTable.Instance.GuildHelpRewardOnce;
            string str = contribution + "/" + maxContribution;
            wnd.sliderProgress.value = (float)contribution / (float)maxContribution;
            ALUGUICommon.setLabelTxt(wnd.txtProgress,str);
            RefreshMyItemGrid();
            RefreshOtherItemGrid();
        }

        /// <summary>
        /// Slots are filled in the dictionary's enumeration order. With 2 entries and 4 pooled
        /// windows, slots 0 and 1 are filled and shown, and slots 2 and 3 are hidden.
        /// </summary>
        public void RefreshMyItemGrid() 
        {
            GUIWndSubGuildHelpMyAccItem itemWnd = null;
            int index = 0;
            foreach (GC2GS_GuildHelp info in Singleton<GuildMgr>.instance.guildHelpMyAcce.Values)
            {
                if (index >= _m_lMyItemWndList.Count)
                {
                    itemWnd = addMyItemWnd();
                    if (null == itemWnd)
                    {
                        continue;
                    }

                    _m_lMyItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lMyItemWndList[index];
                itemWnd.SetItem(info);
                itemWnd.showWnd();
                index++;
            }
            for (int i = Singleton<GuildMgr>.instance.guildHelpMyAcce.Count; i < _m_lMyItemWndList.Count; i++)
            { _m_lMyItemWndList[i].hideWnd(); }
        }

        public void RefreshOtherItemGrid() 
        {
            GUIWndSubGuildHelpOtherAccItem itemWnd = null;
            int index = 0;
            foreach (GC2GS_GuildHelp info in Singleton<GuildMgr>.instance.guildHelpOtherAcce.Values)
            {
                if (index >= _m_lOtherItemWndList.Count)
                {
                    itemWnd = addOtherItemWnd();
                    if (null == itemWnd)
                    {
                        continue;
                    }

                    _m_lOtherItemWndList.Add(itemWnd);
                }

                itemWnd = _m_lOtherItemWndList[index];
                itemWnd.SetItem(info);
                itemWnd.showWnd();
                index++;
            }
            for (int i = Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count; i < _m_lOtherItemWndList.Count; i++)
            { _m_lOtherItemWndList[i].hideWnd(); }

            // Only the button's Image is grayed when no other requests exist and restored when
            // some do, and the no-help tip is shown in the same empty case.
            if(Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count > 0)
            {
                SLGGameCommonInfo.disgrayImage(wnd.btnAllAccelerated.GetComponent<UT.UI.Image>());
            }
            else
            {
                SLGGameCommonInfo.grayImage(wnd.btnAllAccelerated.GetComponent<UT.UI.Image>());
            }            
            
            ALUGUICommon.setGameObjEnable(this.wnd.goNoHelpTips, Singleton<GuildMgr>.instance.guildHelpOtherAcce.Count == 0);
        }

        /// <summary>
        /// The copy is made from the monoMyItem template. SetParent keeps world placement by
        /// default, so local position and scale are reset to sit it cleanly under the list parent.
        /// </summary>
        GUIWndSubGuildHelpMyAccItem addMyItemWnd()
        {
            GUIMonoSubGuildHelpMyAccItem monoItem = UT.Object.Instantiate(wnd.monoMyItem);          // DO_NOT_CHECKDOWN
            GUIWndSubGuildHelpMyAccItem itemWnd = new GUIWndSubGuildHelpMyAccItem(monoItem);
            itemWnd.wnd.transform.SetParent(wnd.goMyListParent.transform);
            itemWnd.wnd.transform.localPosition = UT.Vector3.zero;
            itemWnd.wnd.transform.localScale = UT.Vector3.one;
            itemWnd.showWnd();
            return itemWnd;
        }

        /// <summary>
        /// Same as addMyItemWnd, but it uses the other-members template and parent.
        /// </summary>
        GUIWndSubGuildHelpOtherAccItem addOtherItemWnd()
        {
            GUIMonoSubGuildHelpOtherAccItem monoItem = UT.Object.Instantiate(wnd.monoOtherItem);          // DO_NOT_CHECKDOWN
            GUIWndSubGuildHelpOtherAccItem itemWnd = new GUIWndSubGuildHelpOtherAccItem(monoItem);
            itemWnd.wnd.transform.SetParent(wnd.goOtherListParent.transform);
            itemWnd.wnd.transform.localPosition = UT.Vector3.zero;
            itemWnd.wnd.transform.localScale = UT.Vector3.one;
            itemWnd.showWnd();
            return itemWnd;
        }

        /// <summary>
        /// These pools grow but never shrink, and unused windows are only hidden.
        /// </summary>
        List<GUIWndSubGuildHelpMyAccItem> _m_lMyItemWndList;
        List<GUIWndSubGuildHelpOtherAccItem> _m_lOtherItemWndList;
    }
} // end namespace SLGGame
