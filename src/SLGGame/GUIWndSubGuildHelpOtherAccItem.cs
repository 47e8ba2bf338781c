/*
 * Fills one list row for a guild member's request for help with a building, science, skill or
 * apparatus queue, and sends help for it on a button click. `_onWndInitDone` wraps the optional
 * player icon and the background image and binds the accelerate button. `SetItem` stores the
 * request and writes the name, level, queue type, progress text, slider and background icon.
 * `OnClickAcce` reads that stored request, so `SetItem` must run before a click can send anything.
 * `_onReset` drops only the icon texture, while `_onDiscard` releases both sprite wrappers.
 */
using UnityEngine;
using GarvaFen;



namespace SLGGame
{
    public class GUIWndSubGuildHelpOtherAccItem : _ATALBasicUISubWnd<GUIMonoSubGuildHelpOtherAccItem>
    {
        /// <summary>
        /// Wrapper for the background image, whose texture `SetItem` picks from the request's queue
        /// type.
        /// </summary>
        private WCGGuiWndSprite imgSprite;

        /// <summary>
        /// Stays null when the prefab has no `imgPlayerIcon`, which is why each use checks it
        /// first.
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;

        /// <summary>
        /// Request last passed to `SetItem`; the click handler sends its sid.
        /// </summary>
        private GC2GS.GC2GS_GuildHelp info;

        //===================================================================
        /// <summary>
        /// GUIWndSubGuildHelpOtherAccItem 构造函数
        /// </summary>
        /// <param name="_wnd"></param>
        public GUIWndSubGuildHelpOtherAccItem(GUIMonoSubGuildHelpOtherAccItem _wnd) : base(_wnd) { }

        #region override override override override override override override override override override override

        /// <summary>
        /// 当窗口准备完毕  可以执行这个窗口特殊逻辑的时候调用
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgPlayerIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgPlayerIcon);
            }
            // Unlike the icon, the background image is wrapped without a null check.
            imgSprite = new WCGGuiWndSprite(wnd.imgBg);
            ALUGUICommon.combineBtnClick(wnd.btnAcce, OnClickAcce);
        }

        /// <summary>
        /// 当显示窗口..
        /// </summary>
        protected override void _onShowWnd()
        {
        }

        /// <summary>
        /// 当隐藏窗口..
        /// </summary>
        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// 当窗口激活  可以把WND_STATE状态重置的时候调用
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                // Only the texture is dropped; the wrapper is kept so the next `SetItem` can load
                // a new icon into it.
                _m_wIcon.discardTexture();
            }
        }

        /// <summary>
        /// 当窗口丢弃
        /// </summary>
        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
            if (imgSprite != null)
            {
                // The texture is released before the wrapper itself is discarded and cleared.
                imgSprite.discardTexture();
                imgSprite.discard();
                imgSprite = null;
            }
        }
        #endregion override override override override override override override override override override override

        private void OnClickAcce(GameObject _go)
        {
            // Sends the sid of the request shown by the most recent `SetItem`.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_034_GuildHelpOther(info.getSid());
        }

        public void SetItem(GC2GS.GC2GS_GuildHelp _data)
        {
            info = _data;
            if (_m_wIcon != null)
            {
                _m_wIcon.setTexture(_data.getIcon());
            }
            ALUGUICommon.setLabelTxt(wnd.txtPlayerName, _data.getPlayerName());
            // Stays empty for any type not listed below, so `txtName` then shows only the name.
            string lv = string.Empty;
            string refName = Singleton<GuildMgr>.instance.GetGuildHelpName((AcceleratedConstruction)_data.getType(), _data.getRefId());
            switch ((AcceleratedConstruction)_data.getType())
            {
                case AcceleratedConstruction.Building:
                case AcceleratedConstruction.Science:
                case AcceleratedConstruction.Skill:
                    // The last two digits of the ref id give the level, for example ref id 1204
                    // gives 1204 % 100 + 1 = "Lv.5".
                    lv = StringUtil.StringBuild("Lv.", _data.getRefId() % 100 + 1);
                    break;
                case AcceleratedConstruction.Apparatus:
                    // Apparatus shows the last two digits directly as a bonus, so ref id 1204
                    // gives "+4".
                    lv = StringUtil.StringBuild("+", _data.getRefId() % 100);
                    break;
            }
            ALUGUICommon.setLabelTxt(wnd.txtName, StringUtil.StringBuild(refName, lv));
            // The language key is built from the enum name, for example "Queue_Building".
            ALUGUICommon.setLabelTxt(wnd.txtBuildType, SLGLanguageSqlite.instance.GetLanguage("Queue_" + (AcceleratedConstruction)_data.getType()));
            ALUGUICommon.setLabelTxt(wnd.txtBuildProgress, StringUtil.StringBuild(_data.getHelpTimes(), "/", _data.getMaxHelpTimes()));
            // The fraction of help received fills the slider, for example 3 of 10 helps gives 0.3.
            wnd.sliderBuild.value = (float)_data.getHelpTimes() / (float)_data.getMaxHelpTimes();
            if (imgSprite != null)
            {
                // Types not listed in the switch keep 0 and 0, which is passed to `setTexture`
                // unchanged.
                int mainID = 0;
                int subID = 0;
                switch ((AcceleratedConstruction)_data.getType())
                {
                    case AcceleratedConstruction.Building:
                        mainID = RefData.GeneralTable.Instance.QueueListIconBuild.Value.MainId;
                        subID = RefData.GeneralTable.Instance.QueueListIconBuild.Value.SubId;
                        break;
                    case AcceleratedConstruction.Science:
                        mainID = RefData.GeneralTable.Instance.QueueListIconScience.Value.MainId;
                        subID = RefData.GeneralTable.Instance.QueueListIconScience.Value.SubId;
                        break;
                    case AcceleratedConstruction.Skill:
                        mainID = RefData.GeneralTable.Instance.QueueListIconAstrology.Value.MainId;
                        subID = RefData.GeneralTable.Instance.QueueListIconAstrology.Value.SubId;
                        break;
                    case AcceleratedConstruction.Apparatus:
                        mainID = RefData.GeneralTable.Instance.QueueListIconApparatus.Value.MainId;
                        subID = RefData.GeneralTable.Instance.QueueListIconApparatus.Value.SubId;
                        break;
                }
                imgSprite.setTexture(mainID, subID);
            }
        }
    }
}
