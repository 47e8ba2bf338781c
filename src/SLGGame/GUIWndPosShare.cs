/*
 * A popup that shares a map position or a battle report mail to world or guild chat. Each OpenWnd
 * overload and SetShareReportMail stores its target and a PosShareType, then shows the window.
 * _onShowWnd builds _m_vShareMsg for that type and subscribes to world-chat cooldown updates,
 * which _onHideWnd removes. OnClickShare sends either a war-report packet or a chat packet made of
 * the share text plus the player's note, then starts the world cooldown. RefreshChatTime keeps
 * _m_vCDTime and the share button's gray state and label in step with the selected channel.
 */
using System;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;



namespace SLGGame
{
    public class GUIWndPosShare : SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>
    {
        #region 私有方法
        /// <summary>
        /// Set to World only at init, so the last chosen channel carries over between openings.
        /// </summary>
        private ChatChannel _m_vChannel;           // 发送频道
        private string _m_vShareMsg;               // 发送消息
        /// <summary>
        /// Picks which RefreshShareInfo overload runs on show, and whether sending closes the
        /// window.
        /// </summary>
        private PosShareType shareType;            // 坐标分享类型

        //========== 雷达信息

        Vector2 coordinate;                 // 坐标
        /// <summary>
        /// Read only on show, when shareType is Radar.
        /// </summary>
        RadarSearchType _m_vRadarType;      // 雷达检索类型

        //========== 表面信息

        GroundMapObjectRef objectRef;       // 对象

        //========== 分享聊天状态

        private int _m_vCDTime;                    // 冷却时间
        
        //========== 战报
        private long _m_vMailID;
        public GUIWndPosShare()
            : base(EALUIWndLayer.ADDITION)
        {

        }

        protected override String _monoAssetPath
        {
            get { return GUIMonoPosShare.assetPath; }
        }

        protected override String _monoObjName
        {
            get { return GUIMonoPosShare.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }

            // The share text is left empty until _onShowWnd builds it for the current target.
            _m_vChannel = ChatChannel.World;
            _m_vShareMsg = String.Empty;

            if (null != this.wnd.inputField)
            {
                ((UnityEvent<string>)this.wnd.inputField.onValueChanged).AddListener(OnChangeContentEvent);
            }

            ALUGUICommon.combineBtnClick(this.wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(this.wnd.btnShare, OnClickShare);

            ((UnityEvent<bool>)this.wnd.tgWorld.onValueChanged).AddListener(OnClickWorld);
            ((UnityEvent<bool>)this.wnd.tgGuild.onValueChanged).AddListener(OnClickGuild);
        }

        protected override void _onShowWnd()
        {
            //InputField 输入源
            ALUGUICommon.setLabelTxt(this.wnd.inputField, String.Empty);

            //发送坐标信息
            switch (this.shareType)
            {
                // Surface, Bookmark and Radar each rebuild _m_vShareMsg from the target stored by
                // the matching entry point.
                case PosShareType.Surface:
                    this.RefreshShareInfo(this.coordinate, this.objectRef); break;
                case PosShareType.Bookmark:
                    this.RefreshShareInfo(this.coordinate); break;
                case PosShareType.Radar:
                    this.RefreshShareInfo(this.coordinate, this._m_vRadarType); break;
                // A report is sent by mail id, so no share text is needed and _m_vShareMsg keeps
                // whatever it held before.
                case PosShareType.Report:
                    //大战无需刷新
                    break;
            }

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, RefreshChatTime);
            // Refreshing at once gives the button the right state before the first cooldown update
            // arrives.
            RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime);
        }

        protected override void _onHideWnd()
        {
            // Pairs with the registration in _onShowWnd, so a hidden window gets no cooldown
            // updates.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, RefreshChatTime);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        /// <summary>
        /// Cooldown returns early and keeps the window open. A ban or a failed level check shows
        /// nothing or a tip and sends nothing, but non-report windows still close at the end.
        /// </summary>
        private void OnClickShare(GameObject _go)
        {
            //冷却时间内不可发送
            if (_m_vCDTime > 0)
            {
                // RefreshChatTime sets _m_vCDTime to 0 for any channel but World, so only World
                // sharing can be blocked here.
                return;
            }
            //封号不可发送
            if(Singleton<ChatMgr>.instance.IsBlock)
            {
                //无法发送消息,因为账号已被屏蔽
                SLGBasicUIWnd<GUIWndTipMessage,GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BeBanned"));
            }
            //世界聊天等级
            else if (_m_vChannel != ChatChannel.World || Singleton<CharacterMgr>.instance.CheckConsumeLevel(RefData.GeneralTable.Instance.WorldChatLevel, true))
            {
                // The note has normally already been cut to 20 characters by OnChangeContentEvent.
                string _endStr = this.wnd.inputField.text;
                if (this.shareType == PosShareType.Report)
                {
                    // The report packet carries the channel number, the mail id and the note as
                    // typed, with no share text.
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_011_012_ShareWarReport.make_011_012_ShareWarReport((int)_m_vChannel, _m_vMailID, _endStr));
                }
                else
                {
                    if (!String.IsNullOrEmpty(_endStr))
                    {
                        // Puts the note on its own line under the share text. For example, "(X:10,
                        // Y:20)" plus "here" becomes "(X:10, Y:20)\nhere". An empty note adds
                        // nothing.
                        _endStr = StringUtil.StringBuild("\n", _endStr);
                    }
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_018_001_ChatSend.make_018_001_ChatSend((int)_m_vChannel, StringUtil.StringBuild(_m_vShareMsg, _endStr), -1));
                }

                //设置世界频道CD的时间
                if (_m_vChannel == ChatChannel.World)
                {
                    // Starts the shared cooldown at its configured length. The value passed on is
                    // one less because RefreshChatTime shows _time + 1. With a configured 30,
                    // _m_vCDTime becomes 29 and the label shows 30 seconds.
                    Singleton<ChatMgr>.instance.WorldChatTime = RefData.GeneralTable.Instance.WorldChatTime;
                    RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime - 1);
                }
            }

            //战报分享不关闭窗口
            if (this.shareType != PosShareType.Report)
            {
                //发送之后关闭窗口
                this.hideWnd();
            }
        }

        /// <summary>
        /// Only reacts to the toggle turning on; turning off is left to the toggle that turns on.
        /// </summary>
        private void OnClickWorld(Boolean _value)
        {
            //当打开世界聊天的时候
            if (_value)
            {
                this._m_vChannel = ChatChannel.World;

                // Passes WorldChatTime - 1 to match the +1 in RefreshChatTime. A stored 0 becomes
                // -1, which re-enables the button.
                RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime - 1);
            }
        }

        private void OnClickGuild(Boolean _value)
        {
            //当频道为公会的时候,是否有公会
            if (_value)
            {
                // A GuildId of 0 is treated as having no guild.
                if (Singleton<CharacterMgr>.instance.GuildId != 0)
                {
                    this._m_vChannel = ChatChannel.Guild;
                    // With Guild selected, RefreshChatTime ignores the value, clears the cooldown
                    // and enables the button.
                    RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime - 1);
                }
                else
                {
                    //该频道需要公会
                    this.wnd.tgWorld.isOn = true;
                    // Both toggles are put back on World, and the channel field stays World
                    // because it is only changed when a guild exists.
                    this.wnd.tgGuild.isOn = false;
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NoGuild"));
                }
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 公共接口开启小窗口
        /// </summary>
        /// <param name="_coordinate">坐标</param>
        /// <param name="_radarType">雷达类型</param>
        public void OpenWnd(Vector2 _coordinate, RadarSearchType _radarType)
        {
            // The target is stored before showWnd because _onShowWnd reads it to build the share
            // text.
            this.coordinate = _coordinate;
            this._m_vRadarType = _radarType;
            this.shareType = PosShareType.Radar;
            this.showWnd();
        }

        /// <summary>
        /// 公共接口开启小窗口
        /// </summary>
        /// <param name="_coordinate">坐标</param>
        /// <param name="_objectRef">对象</param>
        public void OpenWnd(Vector2 _coordinate, GroundMapObjectRef _objectRef)
        {
            // A null objectRef, or one that is a place, is later shared by its terrain surface
            // name.
            this.coordinate = _coordinate;
            this.objectRef = _objectRef;
            this.shareType = PosShareType.Surface;
            this.showWnd();
        }

        /// <summary>
        /// 公共接口开启小窗口
        /// </summary>
        /// <param name="_coordinate">坐标</param>
        public void OpenWnd(Vector2 _coordinate)
        {
            // Bookmark shares only the coordinates, without any name.
            this.coordinate = _coordinate;
            this.shareType = PosShareType.Bookmark;
            this.showWnd();
        }

        public void SetShareReportMail(long _mailID)
        {
            // Switches to Report mode, so _onShowWnd skips building text and OnClickShare sends
            // the mail id and keeps the window open.
            this._m_vMailID = _mailID;
            this.shareType = PosShareType.Report;
            this.showWnd();
        }

        /// <summary>
        /// Caps the note at 20 characters. Pasting 25 characters keeps the first 20 and writes them
        /// back into the input field.
        /// </summary>
        private void OnChangeContentEvent(string _str)
        {
            // 输入内容最大不超过20个字符
            if (_str.Length > 20)
            {
                _str = _str.Substring(0, 20);
                ALUGUICommon.setLabelTxt(this.wnd.inputField, _str);
            }
        }

        /// <summary>
        /// 刷新发送状态; false为不可发送，true为可发送
        /// </summary>
        /// <param name="_show"> false为不可发送，true为可发送 </param>
        private void RefreshSendState(Boolean _show)
        {
            // Only the look of the button changes here. Sending is actually gated by _m_vCDTime in
            // OnClickShare.
            Image _image = this.wnd.btnShare.GetComponent<Image>();
            if(null != _image)
            {
                if (_show)
                {
                    SLGGameCommonInfo.disgrayImage(_image);
                }
                else
                {
                    SLGGameCommonInfo.grayImage(_image);
                }
            }
        }

        /// <summary>
        /// 刷新聊天时间
        /// </summary>
        /// <param name="_objs"></param>
        private void RefreshChatTime(object _objs)
        {
            // The message payload must be a boxed int; any other type makes this unboxing cast
            // throw.
            int _time = (int)_objs;
            if (_m_vChannel == ChatChannel.World)
            {
                // A negative value means the cooldown is over. 0 or more means waiting, shown as
                // _time + 1 seconds: 4 gives a gray button labelled 5 seconds.
                _m_vCDTime = _time;
                //聊天时间小于0,按钮为正常状态
                if (_time < 0)
                {
                    RefreshSendState(true);
                    ALUGUICommon.setLabelTxt(this.wnd.txtShare, SLGLanguageSqlite.instance.getLanguage("$Win_PosShare_02"));
                    return;
                }

                RefreshSendState(false);
                ALUGUICommon.setLabelTxt(this.wnd.txtShare, StringUtil.StringBuild(_time + 1, SLGLanguageSqlite.instance.getLanguage("Time_SecondS")));
            }
            else
            {
                // Non-world channels have no cooldown here, so the button is always enabled for
                // them.
                _m_vCDTime = 0;
                RefreshSendState(true);
                ALUGUICommon.setLabelTxt(this.wnd.txtShare, SLGLanguageSqlite.instance.getLanguage("$Win_PosShare_02"));
            }
        }

        /// <summary>
        /// 刷新分享信息
        /// </summary>
        /// <param name="_pos"></param>
        private void RefreshShareInfo(Vector2 _pos, GroundMapObjectRef _objectRef)
        {
            // Cleared first, so if a lookup fails or the element type is not handled, only the
            // player's note is sent.
            this._m_vShareMsg = String.Empty;
            // Adds a "K:<server id>, " prefix only when the showServer setting is on; otherwise
            // the bracket holds just X and Y.
            String _serverInfo = Singleton<SettingMgr>.instance.showServer ? "K:" + Singleton<CharacterMgr>.instance.CurServerId + ", " : String.Empty;

            // Falls back to the terrain surface at the position when there is no map object, or
            // when the object is a place.
            if (_objectRef == null || _objectRef.isPlace)
            {
                RefData.GrandMapSurface _surface = Singleton<WorldMapMgr>.instance.GetGroundMapSurface(_pos);
                _m_vShareMsg = StringUtil.StringBuild(DmConstant.StrSeparator, _surface.Name,
                    DmConstant.StrSeparator, "  (", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")\n");
            }
            else
            {
                switch (_objectRef.mapObjectElement)
                {
                    case MapObjectElement.City:
                        GC2GS.GC2GS_WorldCityUserInfo _userInfo = null;
                        // A city is resolved to its owner through UserDic by position. If it is
                        // not found, the message stays empty.
                        if (Singleton<WorldMapResource>.instance.UserDic.TryGetValue(_pos, out _userInfo))
                        {
                            String _guildCode = String.Empty;
                            if (_userInfo.getGuildId() != 0)
                            {
                                // The guild code is prefixed in brackets only when the owner's
                                // guild id is non-zero.
                                _guildCode = StringUtil.StringBuild("[", _userInfo.getGuildCode(), "]");
                            }
                            _m_vShareMsg = StringUtil.StringBuild(_guildCode, _userInfo.getName(), "  (", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")\n");
                        }
                        break;
                    case MapObjectElement.Farmland:
                    case MapObjectElement.Sawmill:
                    case MapObjectElement.Quarry:
                    case MapObjectElement.Smelters:
                    case MapObjectElement.GoldMine:
                    case MapObjectElement.Monster:
                    case MapObjectElement.WorldCity:
                        // Resource points, monsters and world cities share one format: level, then
                        // the name between separators, then the coordinates.
                        _m_vShareMsg = StringUtil.StringBuild("Lv.", _objectRef.level,
                            DmConstant.StrSeparator, _objectRef.name, DmConstant.StrSeparator, "  (", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")\n");
                        break;
                    // Other element types leave the message empty.
                    default:
                        break;
                }
            }
        }

        private void RefreshShareInfo(Vector2 _pos, RadarSearchType _type)
        {
            // As with the surface overload, each failed lookup leaves only the player's note to
            // send.
            this._m_vShareMsg = String.Empty;
            String _serverInfo = Singleton<SettingMgr>.instance.showServer ? "K:" + Singleton<CharacterMgr>.instance.CurServerId + ", " : String.Empty;

            switch (_type)
            {
                case RadarSearchType.Monster:
                    //--- 野怪等级 - 野怪名称
                    MonsterInfo _monsterInfo = null;
                    if(Singleton<WorldMapResource>.instance.MonsterDic.TryGetValue(_pos,out _monsterInfo))
                    {
                        _m_vShareMsg = StringUtil.StringBuild("Lv.", _monsterInfo.MonsterRef.Level, 
                            SLGLanguageSqlite.instance.GetLanguage(_monsterInfo.MonsterRef.NameKey), "  (", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")\n");
                    }
                    break;
                case RadarSearchType.Resource:
                    ResourceInfo _resourceInfo = null;
                    if(Singleton<WorldMapResource>.instance.ResourceDic.TryGetValue(_pos,out _resourceInfo))
                    {
                        // The resource type is mapped to a MapObjectElement by its enum name, so
                        // Enum.Parse throws ArgumentException if that name is not a member.
                        _m_vShareMsg = StringUtil.StringBuild("Lv.", _resourceInfo.SourceRef.Level,
                            GroundMapObjectRef.GetObjectElementName((MapObjectElement)(Enum.Parse(typeof(MapObjectElement),_resourceInfo.SourceRef.Type.ToString()))), "  (", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")\n");
                    }
                    break;
                case RadarSearchType.Player:
                    GC2GS.GC2GS_WorldCityUserInfo _userInfo = null;
                    if (Singleton<WorldMapResource>.instance.UserDic.TryGetValue(_pos, out _userInfo))
                    {
                        String _guildCode = String.Empty;
                        if (_userInfo.getGuildId() != 0)
                        {
                            _guildCode = StringUtil.StringBuild("[", _userInfo.getGuildCode(), "]");
                        }
                        _m_vShareMsg = StringUtil.StringBuild(_guildCode, _userInfo.getName(), "  (", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")\n");
                    }
                    break;
            }
        }

        private void RefreshShareInfo(Vector2 _pos)
        {
            String _serverInfo = Singleton<SettingMgr>.instance.showServer ? "K:" + Singleton<CharacterMgr>.instance.CurServerId + ", " : String.Empty;
            // Overwrites the whole message. With showServer off and position (10, 20), it gives
            // "(X:10, Y:20)" with no trailing newline, unlike the other overloads.
            _m_vShareMsg = StringUtil.StringBuild("(", _serverInfo, "X:", _pos.x, ", Y:", _pos.y, ")");
        }
        #endregion
    }
}
